/*
 * EntityCollection exposes the child nodes of its own node as a typed, enumerable list of
 * entities, and it creates default children when an index past the end is read. It stores a
 * default index and a selected index, each persisted through DalriliaDb.Save only when the value
 * changes. AddItemAt creates a new child at the end through the indexer and then moves it into
 * place, while Remove deletes the child's node tree. Append and Clone rebuild the contents from
 * another collection by creating entities of the same node type and copying their properties.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class EntityCollection<T> : ForecastEntity, IEnumerable<T>, IDbTable_EntityCollection where T : ForecastEntity
    {
        private int _defaultIndex;
        private int _selectedIndex;
        
        /// <summary>
        /// A collection can be deleted only when it has no items.
        /// </summary>
        public override bool CanDelete { get { return Count == 0; } }

        public virtual NodeType DefaultEntityType
        {
            get
            {
                // An abstract element type has no single concrete node type, so a subclass with an
                // abstract T must override this property.
                if (typeof(T).IsAbstract)
                    throw new System.NotImplementedException();

                return EntityFactory.GetNodeType(typeof(T));
            }
        }

        public virtual string DefaultName { get { return Localization.GetLocalizedLabel("New") + " " + Localization.GetLocalizedLabel(DefaultEntityType); } }

        public virtual T this[int index] //can never return null, only type checked
        {
            get
            {
                // Reading an index at or beyond Count keeps creating default-named child nodes
                // under this node until Count exceeds the index. With Count 2 and index 4, three
                // nodes are created.
                while (Count <= index)
                {
                    Node node = new Node(Node, DefaultEntityType);
                    node.Name = DefaultName;
                }
                
                return Children[index].Entity as T;
            }
        }
  
        public virtual int DefaultIndex //Search functions return this index
        {
            get { return _defaultIndex; }
            set
            {
                if (_defaultIndex == value)
                    return;

                _defaultIndex = value;
                DalriliaDb.Save(() => this.DefaultIndex);
            }
        }

        public T DefaultItem
        {
            // A negative default index yields null. An index at or past Count is reset to 0, which
            // is persisted, and the first item is returned; the indexer creates that item if the
            // collection is empty.
            get { return DefaultIndex >= 0 ? (DefaultIndex < Count ? this[DefaultIndex] : this[DefaultIndex = 0]) : default(T); }

            // Null and items that are not in this collection are ignored.
            set { if (value != null && Contains(value)) DefaultIndex = Children.IndexOf(value.Node); }
        }

        /// <summary>
        /// Gets or sets the index of the selected item.
        /// </summary>
        /// <remarks>
        /// E.g. for the Period collection this is the selected period.
        /// </remarks>
        public virtual int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                    return;
                
                _selectedIndex = value;
                DalriliaDb.Save(() => this.SelectedIndex);
            }
        }

        public T SelectedItem 
        {
            // Unlike DefaultItem, an out-of-range selection returns null and does not create or
            // reset anything.
            get { return _selectedIndex >= 0 && _selectedIndex < Count ? this[_selectedIndex] : default(T); }
            set { if (value != null && Contains(value)) SelectedIndex = Children.IndexOf(value.Node); }
        }
        
        public EntityCollection(ForecastEntity parent) : base(parent) { }
        
        public EntityCollection(Node node) : base(node) { }
        
        public virtual IEnumerator<T> GetEnumerator() { foreach (Node child in Children) yield return child.Entity as T; }
        
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public bool Contains(T item)
        {
            // Items are compared by reference.
            foreach (T child in this)
                if (child == item)
                    return true;
            return false;
        }

        public int Count { get { return this.Children.Count; } }

        //Override this if order is important
        public virtual bool Remove(T item) { if (!item.CanDelete || !Contains(item)) return false; item.Node.DeleteTree(); return true; }

        /// <summary>
        /// A negative index returns false without removing anything.
        /// </summary>
        public virtual bool RemoveItemAt(int index) { return index < 0 || index > Count ? false : Remove(this[index]); }
        
        /// <summary>
        /// The index is clamped to the range 0 to Count, and the item is created at the end through
        /// this[Count] before being moved. If the default index is at or after the insert point, it
        /// is incremented so it still refers to the same item: a default of 2 with an insert at 1
        /// becomes 3.
        /// </summary>
        public virtual T AddItemAt(int index) { if (index < 0) index = 0; if (index > Count) index = Count; if (Count > 0 && DefaultIndex >= index) DefaultIndex++; T item = this[Count]; item.Node.MoveTo(index); return item; }

        public virtual T AddItem() { return AddItemAt(Count); }
        
        /// <summary>
        /// Appends the items of the other collection by copying properties into new entities of this collection.
        /// </summary>
        /// <param name="collection">The collection whose items are appended.</param>
        public void Append(EntityCollection<T> collection)
        {
            // The collection is locked on this instance for the whole copy.
            lock (this)
            {
                foreach (T child in collection)
                    EntityFactory.CreateEntity(child.NodeType, this).CopyProperties(child);
            }
        }

        /// <summary>
        /// Clones the other collection by deleting all items, appending the items of the other collection and copying the other collection's properties.
        /// </summary>
        /// <param name="collection">The collection to be cloned.</param>
        public void Clone(EntityCollection<T> collection)
        {
            lock (this)
            {
                // Items are deleted from the last index down, so the indices still to be visited
                // stay valid while items are removed.
                for (int i = Count - 1; i >= 0; i--)
                    this[i].Delete();

                Append(collection);
                // Once the items are in place, the collection's own properties are copied from the
                // source collection.
                CopyProperties(collection);
            }
        }
    }
}
