/*
 * Reply describing a folder's entries: the folder index, an entry count, the current entry, and an
 * array of EntriesDef records. Each record gives an entry's number, its type and its
 * config-required flag. The properties are plain field access.
 */
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class InformationResponse : BasicResponse
    {
        #region Data Members
        private uint m_uiNumberOfEntries;
        private uint m_uiFolderIndex;
        private EntriesDef[] m_Entries;
        private uint m_uiCurrentEntry;
        #endregion

        #region Properties
        /// <summary>
        /// Stored apart from Entries, and nothing keeps it equal to Entries.Length.
        /// </summary>
        public uint NumberOfEntries
        {
            get
            {
                return m_uiNumberOfEntries;
            }
            set
            {
                m_uiNumberOfEntries = value;
            }
        }

        public uint FolderIndex
        {
            get
            {
                return m_uiFolderIndex;
            }
            set
            {
                m_uiFolderIndex = value;
            }
        }

        /// <summary>
        /// Entries stays null until assigned. The getter returns the stored array itself, not a
        /// copy, so changes made through it change this response.
        /// </summary>
        public EntriesDef[] Entries
        {
            get
            {
                return m_Entries;
            }
            set
            {
                m_Entries = value;
            }
        }

        public uint CurrentEntry
        {
            get
            {
                return m_uiCurrentEntry;
            }
            set
            {
                m_uiCurrentEntry = value;
            }
        }
        #endregion

        /// <summary>
        /// A value type: assigning an element of Entries to a local copies it, so setting a
        /// property on the local leaves the array unchanged; set the property through the array
        /// element instead.
        /// </summary>
        public struct EntriesDef
        {
            #region Datamembers
            private uint m_uiEntry;
            private bool m_ConfigRequired;

            /// <summary>
            /// A default EntriesDef has EntryType ConsumerFolder, the zero value, and
            /// ConfigRequired false.
            /// </summary>
            public enum EnumEntryType : uint
            {
                ConsumerFolder,
                ServiceFolder,
                ConsumerParameter,
                ServiceParameter,
                Reserved
            };
            private EnumEntryType m_eEntryType;
            #endregion

            #region Properties
            public uint Entry
            {
                get
                {
                    return m_uiEntry;
                }
                set
                {
                    m_uiEntry = value;
                }
            }

            public bool ConfigRequired
            {
                get
                {
                    return m_ConfigRequired;
                }
                set
                {
                    m_ConfigRequired = value;
                }
            }

            public EnumEntryType EntryType
            {
                get
                {
                    return m_eEntryType;
                }
                set
                {
                    m_eEntryType = value;
                }
            }
            #endregion
        }; 
    }
}
