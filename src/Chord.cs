/*
 * Holds a chord as two description strings and an ordered list of three or four key strings. A
 * constructor sets them once and read-only properties expose them; KeyList returns the stored list
 * itself, not a copy.
 */
using System.Collections.Generic;

namespace ChordManagerMobile.Helper{
    public class Chord{
        string description1, description2;

        List<string> keyList;
        public string Description1
        {
            get
            {
                return description1;
            }
        }
        public string Description2
        {
            get
            {
                return description2;
            }
        }
        public List<string> KeyList{
            get
            {
                return keyList;
            }
        }
        /// <summary>
        /// Keys are kept in argument order, so this form gives a KeyList with Count 3.
        /// </summary>
        public Chord(string setDescription1, string setDescription2, string key1, string key2, string key3){
            description1 = setDescription1;
            description2 = setDescription2;

            keyList = new List<string>();

            keyList.Add(key1);
            keyList.Add(key2);
            keyList.Add(key3);
        }

        /// <summary>
        /// Same as the three-key constructor, but appends a fourth key, so Count is 4.
        /// </summary>
        public Chord(string setDescription1, string setDescription2, string key1, string key2, string key3, string key4){
            description1 = setDescription1;
            description2 = setDescription2;

            keyList = new List<string>();

            keyList.Add(key1);
            keyList.Add(key2);
            keyList.Add(key3);
            keyList.Add(key4);
        }
    }
}
