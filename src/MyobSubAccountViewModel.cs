/*
 * Wraps a SubAccount for binding: the constructor copies its fields into plain properties. Only
 * Selected raises PropertyChanged and writes back to the wrapped model, whose own setter may save
 * the change; the other properties are neither observed nor written back.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Dalrilia.Model
{
    public class MyobSubAccountViewModel :  INotifyPropertyChanged
    {
        private bool _selected;

        /// <summary>
        /// Must be set before Selected is assigned, because the Selected setter writes through to
        /// it; the parameterless constructor leaves it null.
        /// </summary>
        public SubAccount SubAccountModel { get; set; }

        public string SubAccountId { get; set; }
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                OnPropertyChanged(() => Selected);
                SubAccountModel.IsSelected = value;
            }
        }

        public bool Active { get; set; }
        public string Description { get; set; }
        public string SubAccount { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void OnPropertyChanged(Expression<System.Func<object>> propertyExpression)
        {
            var exp = propertyExpression.Body;

            // A lambda returning a value type, such as () => Selected for a bool, compiles with a
            // boxing Convert node. Its body is then a UnaryExpression whose Operand holds the
            // member, while a reference-typed property gives a MemberExpression directly.
            if (exp is MemberExpression)
            {
                OnPropertyChanged((exp as MemberExpression).Member.Name);
            }
            else
            {
                OnPropertyChanged(((exp as UnaryExpression).Operand as MemberExpression).Member.Name);
            }
        }

        public MyobSubAccountViewModel(SubAccount subAccount)
        {
            // Assigned first because the Selected assignment below writes to it; writing
            // IsSelected back through that setter stores an equal value, which SubAccount ignores,
            // so no save happens.
            SubAccountModel = subAccount;
            SubAccountId = subAccount.SubAccountId;
            Selected = subAccount.IsSelected;
            Active = subAccount.Active;
            Description = subAccount.Description;
            SubAccount = subAccount.Code;
        }

        public MyobSubAccountViewModel()
        {

        }
    }
}
