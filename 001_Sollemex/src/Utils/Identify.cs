using System;
using System.Collections.Generic;
using System.Linq;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    public class Identify
    {
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Set the Ids of items in passed list to theIds using index to find proper Id in theIds
        /// </summary>
        /// <param name="theIds"></param>
        /// <param name="typedList"></param>
        public static void Id2sSetIntoList<T>(List<int> theIds, List<T> typedList)
        {
            // Every item of T must implement IIdentify or Cast throws InvalidCastException. theIds
            // must have at least as many entries as the list, or indexing throws.
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            for (int i = 0; i < iIdentifyList.Count; i++)
            {
                // Writes through to the original items, since the cast list holds the same object
                // references.
                iIdentifyList[i].Id2 = theIds[i];
            }
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns a list of the Ids in a list which is generic or typed. 
        /// That way when we have a list of a different type we don't need two different methods,
        /// just one method which takes a list of any type and strips out the Ids
        /// </summary>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static List<int> Id2sGetFromList<T>(List<T> typedList)
        {
            // The result is a new list, so changing it does not change the items.
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            List<int> id2s = new List<int>();
            for (int i = 0; i < iIdentifyList.Count; i++)
            {
                id2s.Add(iIdentifyList[i].Id2);
            }
            return id2s;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns the index where the id will be found in the passed list of IDs
        /// </summary>
        /// <param name="id2ToFind"></param>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static int FindInListReturnIndex<T>(int id2ToFind, List<T> typedList)
        {
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            return FindInListReturnIndex(id2ToFind, iIdentifyList);
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns the index where the id will be found in the passed list of IDs
        /// </summary>
        /// <param name="id2ToFind"></param>
        /// <param name="id2List"></param>
        /// <returns></returns>
        public static int FindInListReturnIndex(int id2ToFind, List<IIdentify> id2List)
        {
            int id2Index = -1;
            for (int i = 0; i < id2List.Count; i++)
            {
                if (id2ToFind == id2List[i].Id2)
                {
                    id2Index = i;
                    break;
                }
            }
            return id2Index;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns the num matches
        /// </summary>
        /// <param name="id2ToFind"></param>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static int FindInListReturnNumMatches<T>(int id2ToFind, List<T> typedList)
        {
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            return FindInListReturnNumMatches(id2ToFind, iIdentifyList);
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns the number of times the id is found in the passed list of IDs
        /// </summary>
        /// <param name="id2ToFind"></param>
        /// <param name="id2List"></param>
        /// <returns></returns>
        public static int FindInListReturnNumMatches(int id2ToFind, List<IIdentify> id2List)
        {
            int numFound = 0;
            for (int i = 0; i < id2List.Count; i++)
            {
                if (id2ToFind == id2List[i].Id2)
                {
                    numFound++;
                }
            }
            return numFound;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns an array of the names of a generic type list
        /// </summary>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static string[] GetNamesArrayFromIIdentifyList<T>(List<T> typedList)
        {
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            return GetNamesArrayFromIIdentifyList(iIdentifyList);
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public static string[] GetNamesArrayFromIIdentifyList(List<IIdentify> id2List)
        {
            string[] nameArray = new string[id2List.Count];
            for (int i = 0; i < id2List.Count; i++)
            {
                nameArray[i] = id2List[i].Name;
            }
            return nameArray;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Return a unique name in the List by appending .n until a unique name is generated
        /// </summary>
        /// <param name="nameBase"></param>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static string NameGetUnique<T>(string nameBase, List<T> typedList)
        {
            // Every item must implement IIdentify, or the cast throws.
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            return NameGetUnique(nameBase, iIdentifyList);
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Return a unique name in the List by appending .n until a unique name is generated
        /// </summary>
        /// <param name="nameBase"></param>
        /// <param name="id2List"></param>
        /// <returns></returns>
        public static string NameGetUnique(string nameBase, List<IIdentify> id2List)
        {
            int cnt = 1;
            string newName = nameBase;
            IIdentify le;

            // done here means "keep looping"; it is set only when the candidate name is already
            // taken.
            Boolean done = true;
            do
            {
                done = false;
                le = null;
                // see if the name is already used in the list
                le = id2List.Find(item => item.Name == newName);
                if (le != null)
                {
                    // Suffixes are always appended to the original base, never stacked: "Item",
                    // then "Item.1", "Item.2" and so on. A base that already ends in ".1" gives
                    // "Item.1.1".
                    newName = nameBase + "." + cnt.ToString();
                    cnt++;
                    done=true;
                }
            }
            while (done == true);

            return newName;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Return a unique Id2 in the List by using SSUtils.GetStandardIdInt until a unique id is generated
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static int Id2GetUnique<T>(List<T> typedList)
        {
            List<IIdentify> iIdentifyList = GetIIdentifyListFromGenericList(typedList);
            return Id2GetUnique(iIdentifyList);
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Return a unique Id2 in the List by using SSUtils.GetStandardIdInt until a unique id is generated
        /// </summary>
        /// <param name="id2List"></param>
        /// <returns></returns>
        public static int Id2GetUnique(List<IIdentify> id2List)
        {
            int newId = 1;
            IIdentify le;

            Boolean done = true;
            do
            {
                done = false;
                le = null;
                // Repeats until an id not found in the list is drawn; it cannot end if every
                // possible id is already in use.
                newId = SSUtils.GetStandardIdInt();
                le = id2List.Find(item => item.Id2 == newId);
                if (le != null)
                {
                    done = true;
                }
            }
            while (done == true);
            return newId;
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>
        /// Returns a typed list which has been cast to IIdentify so we can access its Name and Id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="typedList"></param>
        /// <returns></returns>
        public static List<IIdentify> GetIIdentifyListFromGenericList<T>(List<T> typedList)
        {
            // Copies the references into a new list, so adding to or removing from the result
            // leaves typedList unchanged, while property changes reach the items.
            return typedList.Cast<IIdentify>().ToList();
        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public static List<IIdentify> InitListWithUniqueId2<T>(List<T> typedList)
        {
            List<IIdentify> iIdentifyList = typedList.Cast<IIdentify>().ToList();
            foreach (IIdentify iIdentifyItem in iIdentifyList)
            {
                // Each new id is checked against the ids already given in this loop, but also
                // against items' old ids, so some ids may be passed over; the final ids are all
                // distinct.
                iIdentifyItem.Id2 = Identify.Id2GetUnique(iIdentifyList);
            }
            return iIdentifyList;
        }

    } // end of class
} // end of namespace
