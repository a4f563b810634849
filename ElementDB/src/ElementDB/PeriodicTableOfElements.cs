/*
 * Reads an XML file whose path comes from the "DB" value of a local-machine registry key,
 * deserializes it into a dataroot and sorts its elements by atomic number. Callers then read or
 * replace that array, or filter it by group. If the key is absent, _Table stays null.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.Win32;


namespace ElementDB
{
	public class PeriodicTableOfElements
	{
		private dataroot _Table;
		public PeriodicTableOfElements()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(dataroot));
			RegistryKey rk=Registry.LocalMachine;
			string keyName = @"SOFTWARE\GarreVex\Chem Duko";
			RegistryKey key=rk.OpenSubKey(keyName);
			if(key != null )
			{
				string dbFile=(string)key.GetValue("DB");
				key.Close();
				FileStream f = new FileStream(dbFile , FileMode.Open, FileAccess.Read);
				// A null XmlResolver keeps the reader from fetching external resources the file
				// refers to.
				XmlReader r = new XmlTextReader(f) { XmlResolver = null };

				_Table = (dataroot)serializer.Deserialize(r);
				f.Close();
				IComparer myComparer = new ElementComparer();
				Array.Sort(_Table.PeriodicTable , myComparer );          
			}
		}

		public PeriodicTable[] Elements
		{
			get 
			{
				return _Table.PeriodicTable;
			}
			set
			{
				_Table.PeriodicTable = value;
			}
		}

		/// <summary>
		/// The array is sorted in the constructor, so matches come back in atomic-number order; no
		/// match gives an empty list.
		/// </summary>
		public ArrayList ElementsByGroup(int group)
		{
			ArrayList a = new ArrayList();
			for(int i=0;i<_Table.PeriodicTable.Length;i++)
			{
				if(_Table.PeriodicTable[i].GroupNumber == group)
				{
					a.Add(_Table.PeriodicTable[i]);	
				}
			}
			return a;
		}

		public class ElementComparer: IComparer
		{
			int IComparer.Compare(object x, object y)
			{			
				PeriodicTable ax = (PeriodicTable) x;
				PeriodicTable ay = (PeriodicTable) y;
				// Subtraction gives the sign Array.Sort needs: 6 and 8 yield -2, so carbon sorts
				// before oxygen.
				return ax.Atomicno - ay.Atomicno;
			}		
		}
	}
}
