/*
 * Declares an empty internal view model class in the MYOB Advanced integration namespace.
 */
namespace Dalrilia.Model.Integration.MYOBAdvanced
{
	class MyobSegmentValuesViewModel
	{
	}
}
