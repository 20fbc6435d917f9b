/*
 * Keeps a private last-in-first-out stack whose entries are lists of nodes.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class Undo
	{
        Stack<List<Node>> _actions = new Stack<List<Node>>();


	}
}
