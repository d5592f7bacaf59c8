/*
 * Holds the relay map's indexed signal tables, nested one to three levels deep by short keys, and
 * registers their items with the native relay map. Each table setter stores the managed table and
 * pushes every RelayItem found in it onto the native tables vector through AddTableItems. SetSOn
 * and SetPPn rebuild the native SOn and pPn vectors from arrays. CheckSameAddress reads only the
 * native side: the fixed pointer fields and these three vectors. An item is therefore checked only
 * once it has been registered through these setters.
 */
using System;
using System.Collections.Generic;

namespace GNavi.Core
{
    /// <summary>
    /// Indexed signal tables, the MEE/ECM names and the duplicate address check of the relay map.
    /// </summary>
    public partial class Relay
    {
        /// <summary>
        /// Each table starts empty, so a table whose setter never runs still reads as an empty
        /// dictionary rather than null; keys nest one, two or three levels before reaching a
        /// RelayItem.
        /// </summary>
        private Dictionary<short, Dictionary<short, RelayItem>> _FAap = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, RelayItem> _DSp = new Dictionary<short, RelayItem>();
        private Dictionary<short, Dictionary<short, RelayItem>> _MSsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _MCcsp = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _AFap = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _ASsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _ACcsp = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _SCsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _SPsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _STsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _SSsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _CLcsp = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, RelayItem> _PMp = new Dictionary<short, RelayItem>();
        private Dictionary<short, RelayItem> _TCp = new Dictionary<short, RelayItem>();
        private Dictionary<short, RelayItem> _TMp = new Dictionary<short, RelayItem>();
        private Dictionary<short, RelayItem> _TNp = new Dictionary<short, RelayItem>();
        private Dictionary<short, RelayItem> _ANp = new Dictionary<short, RelayItem>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _ADasp = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _APasp = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _AGsp = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> _ENnap = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _EPap = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, RelayItem> _TTp = new Dictionary<short, RelayItem>();
        private Dictionary<short, Dictionary<short, RelayItem>> _MAap = new Dictionary<short, Dictionary<short, RelayItem>>();
        private Dictionary<short, Dictionary<short, RelayItem>> _AAap = new Dictionary<short, Dictionary<short, RelayItem>>();

        /// <summary>ATC-ON[MEE]</summary>
        public RelayItem MEE
        {
            get { return MeeItem; }
        }

        /// <summary>[ECM]</summary>
        public RelayItem ECM
        {
            get { return EcmItem; }
        }

        /// <summary>
        /// Stores the table and appends all of its items to the native tables vector, which is only
        /// ever appended to. A table set twice with the same items puts their pointers in twice,
        /// and CheckSameAddress then reports them as a duplicate address. The other table setters
        /// below follow the same pattern.
        /// </summary>
        private void SetFAap(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _FAap = value;
            AddTableItems(value);
        }

        private void SetDSp(Dictionary<short, RelayItem> value)
        {
            _DSp = value;
            AddTableItems(value);
        }

        private void SetMSsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _MSsp = value;
            AddTableItems(value);
        }

        private void SetMCcsp(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _MCcsp = value;
            AddTableItems(value);
        }

        private void SetAFap(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _AFap = value;
            AddTableItems(value);
        }

        private void SetASsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _ASsp = value;
            AddTableItems(value);
        }

        private void SetACcsp(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _ACcsp = value;
            AddTableItems(value);
        }

        private void SetSCsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _SCsp = value;
            AddTableItems(value);
        }

        private void SetSPsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _SPsp = value;
            AddTableItems(value);
        }

        private void SetSTsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _STsp = value;
            AddTableItems(value);
        }

        private void SetSSsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _SSsp = value;
            AddTableItems(value);
        }

        private void SetCLcsp(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _CLcsp = value;
            AddTableItems(value);
        }

        private void SetPMp(Dictionary<short, RelayItem> value)
        {
            _PMp = value;
            AddTableItems(value);
        }

        private void SetTCp(Dictionary<short, RelayItem> value)
        {
            _TCp = value;
            AddTableItems(value);
        }

        private void SetTMp(Dictionary<short, RelayItem> value)
        {
            _TMp = value;
            AddTableItems(value);
        }

        private void SetTNp(Dictionary<short, RelayItem> value)
        {
            _TNp = value;
            AddTableItems(value);
        }

        private void SetANp(Dictionary<short, RelayItem> value)
        {
            _ANp = value;
            AddTableItems(value);
        }

        private void SetADasp(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _ADasp = value;
            AddTableItems(value);
        }

        private void SetAPasp(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _APasp = value;
            AddTableItems(value);
        }

        private void SetAGsp(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _AGsp = value;
            AddTableItems(value);
        }

        private void SetENnap(Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>> value)
        {
            _ENnap = value;
            AddTableItems(value);
        }

        private void SetEPap(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _EPap = value;
            AddTableItems(value);
        }

        private void SetTTp(Dictionary<short, RelayItem> value)
        {
            _TTp = value;
            AddTableItems(value);
        }

        private void SetMAap(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _MAap = value;
            AddTableItems(value);
        }

        private void SetAAap(Dictionary<short, Dictionary<short, RelayItem>> value)
        {
            _AAap = value;
            AddTableItems(value);
        }

        /// <summary>
        /// Clears the native SOn vector before copying each item's native pointer, so the array
        /// replaces the vector's contents rather than adding to them. A null array throws only
        /// after the clear, which leaves the vector empty.
        /// </summary>
        private unsafe void SetSOn(RelayItem[] value)
        {
            native->SOn.clear();
            foreach (RelayItem item in value)
                native->SOn.push_back(item.Native);
        }

        /// <summary>
        /// Same replacement as SetSOn, for the native pPn vector.
        /// </summary>
        private unsafe void SetPPn(RelayItem[] value)
        {
            native->pPn.clear();
            foreach (RelayItem item in value)
                native->pPn.push_back(item.Native);
        }

        /// <summary>
        /// Hands the items of an indexed table over to the native relay map, which frees them.
        /// </summary>
        private unsafe void AddTableItems(System.Collections.IDictionary table)
        {
            // Each value is either a RelayItem or a nested table that is walked recursively; a
            // three-level table such as _MCcsp recurses twice before its items are pushed. A value
            // of any other type makes the cast throw. A null value passes the cast as a null table
            // and throws in the recursive call.
            foreach (object value in table.Values)
            {
                if (value is RelayItem)
                    native->tables.push_back(((RelayItem)value).Native);
                else
                    AddTableItems((System.Collections.IDictionary)value);
            }
        }

        /// <summary>
        /// Throws SameAddressExistsException when two signals use the same address and bit.
        /// </summary>
        private unsafe void CheckSameAddress(string filePath)
        {
            List<IntPtr> items = new List<IntPtr>();
            // Walks the native RelayItem pointer fields from ZRF through SWE by pointer
            // arithmetic. This relies on them lying contiguously in the native struct, with ZRF
            // first and SWE last; a field outside that range is not checked. Null slots are
            // skipped.
            for (gnsim.RelayItem** slot = &native->ZRF; slot <= &native->SWE; slot++)
            {
                if (*slot != null)
                    items.Add((IntPtr)(*slot));
            }
            // The vectors come after the fixed fields and in this order, so the name reported as
            // the first holder belongs to the item met earlier in this sequence.
            std.RelayItemVector*[] vectors = { &native->SOn, &native->pPn, &native->tables };
            foreach (std.RelayItemVector* vector in vectors)
            {
                // pLast is an exclusive end, so an empty vector adds nothing.
                for (gnsim.RelayItem** p = vector->getptr(); p < vector->pLast(); p++)
                    items.Add((IntPtr)(*p));
            }

            Dictionary<string, string> used = new Dictionary<string, string>();
            foreach (IntPtr pointer in items)
            {
                // Wraps the native pointer only to read the item's address fields and name.
                RelayItem item = new RelayItem((gnsim.RelayItem*)pointer);
                // The key joins address type, address and bit: an address type printed as X,
                // address 10 and bit 3 give X10.3. Two items collide only when all three parts
                // print the same.
                string address = string.Format("{0}{1}.{2}", item.AddressType, item.Address, item.Bit);
                string first;
                // The first repeat ends the check; first holds the name stored for the earlier
                // item, passed to the exception beside the current item's name and the key.
                if (used.TryGetValue(address, out first))
                    throw new SameAddressExistsException("", filePath, item.Name, address, first);
                used[address] = item.Name;
            }
        }
    }
}
