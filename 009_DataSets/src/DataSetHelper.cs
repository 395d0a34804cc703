/*
 * Builds an in-memory graph of objects from a DataSetVi's object history and property history
 * tables. For an object key it then resolves a '>'-separated location path up the parent links to
 * one of the data set's root objects. Init must run first: it reads the root keys, creates one
 * node per object history row and adds a parent link for each "_LINK_" property whose Value names
 * a known object. It then turns those links into an adjacency list indexed like _allObjects.
 * GetLocation walks that list recursively toward any root, keeps the shortest path with ties
 * broken by the names along it, and caches chosen paths in _paths.
 */
using System;
using System.Collections.Generic;

namespace DataSets
{
public class DataSetHelper
{
	/// <summary>
	/// Pairs a parent with a child; only ParentObject is read in this class, when the adjacency
	/// list is built.
	/// </summary>
	private class DataSetLink
	{
		public DataSetLink(DataSetObject parentObj, DataSetObject childObj)
		{
			ParentObject = parentObj;
			ChildObject = childObj;
		}
        
		public DataSetObject ParentObject { get; set; }
		public DataSetObject ChildObject { get; set; }
	}

	private class DataSetObject
	{
		public DataSetObject(string key, string name, string typ)
		{
			Objkey = key;
			Objname = name;
			Objtyp = typ;
		}
		public string Objkey { get; set; }
		public string Objname { get; set; }
		public string Objtyp { get; set; }
		/// <summary>
		/// Each child holds links to its own parents; a parent holds no link for its children.
		/// </summary>
		public List<DataSetLink> ParentLinks { get; set; } = new List<DataSetLink>();
	}

	/// <summary>
	/// WalkByAdjacencyMatrix rejects any chosen path whose index count reaches this value.
	/// </summary>
	private const int MaxPathSize = 1000000;

	readonly List<DataSetObject> _allObjects = new List<DataSetObject>();
	private string[] _rootObjectKeys;
	private string _mStrRootObjectKeys = String.Empty;
	private Adjacent[] _adjacencyMatrix;
	/// <summary>
	/// Chosen paths keyed by the first index of the stored list; Init clears it.
	/// </summary>
	readonly Dictionary<int, List<int>> _paths = new Dictionary<int, List<int>>();

	/// <summary>
	/// Row i lists the index j of every parent linked to object i, once per link, so two identical
	/// links give j twice; the loops cost objects squared times links.
	/// </summary>
	void GenerateAdjacencyMatrix(IReadOnlyList<DataSetObject> allObjects, out Adjacent[] resultAdjacencyMatrix)
	{
		resultAdjacencyMatrix = new Adjacent[allObjects.Count];
        for (int i = 0; i < allObjects.Count; i++)
        {
            resultAdjacencyMatrix[i] = new Adjacent();
            DataSetObject dsKey = allObjects[i];

            for (int j = 0; j < allObjects.Count; j++)
            {
                DataSetObject dsKey2 = allObjects[j];

                foreach (DataSetLink link in dsKey.ParentLinks)
                {
                    //if p is not null and is own parent
                    if (link.ParentObject == dsKey2)
                    {
                        resultAdjacencyMatrix[i].Indices.Add(j);
                    }
                }
            }
        }
	}

	void SelectOptimalPath(List<List<int>> allPaths, out List<int> optimalPath)
	{
		optimalPath = null;

		// Keeps only the paths with the fewest indices, e.g. lengths 4, 3, 3 leave the two 3-index
		// paths.
		List<List<int>> paths = new List<List<int>>();

		foreach (List<int> p in allPaths)
		{
			List<int> curMin = paths.Count == 0 ? null : paths[0];
			if (curMin == null || p.Count < curMin.Count)
			{
				paths.Clear();
				paths.Add(p);
			}
			else if (p.Count == curMin.Count)
			{
				paths.Add(p);
			}
		}

		{
			Dictionary<string, List<int>> list1 = new Dictionary<string, List<int>>();
			List<string> stringList = new List<string>();

            foreach (List<int> path in paths)
            {
                string pathviaAdjImage = string.Empty;

                foreach (int i in path)
                {
                    // Names are prepended, so a path stored child-first as [child, A, root]
                    // becomes root/A/child/; identical name strings keep only the first path seen.
                    pathviaAdjImage = _allObjects[i].Objname + "/" + pathviaAdjImage;
                }

                if (!list1.ContainsKey(pathviaAdjImage))
                {
                    list1.Add(pathviaAdjImage, path);
                    stringList.Add(pathviaAdjImage);
                }
            }

            foreach (List<int> path in paths)
            {
                string pathviaAdjImage = string.Empty;
                foreach (int i in path)
                {
                    pathviaAdjImage = _allObjects[i].Objname + "/" + pathviaAdjImage;
                }

                if (!list1.ContainsKey(pathviaAdjImage))
                {
                    list1.Add(pathviaAdjImage, path);
                    stringList.Add(pathviaAdjImage);
                }
            }

            //sorting is neccessary, since dictionary does not guaranty to save order of items
            stringList.Sort((s1, s2) => 
            {
                // Ordering by length, then ordinal text, makes the pick among equal-length paths
                // deterministic.
                if (s1.Length == s2.Length)
                    return string.CompareOrdinal(s1, s2);

                return s1.Length > s2.Length ? 1 : -1;
            });

            if (stringList.Count > 0)
            {
                optimalPath = list1[stringList[0]];
            }
		}
	}

	bool WalkByAdjacencyMatrix(Adjacent[] adjacencyMatrix, int curObject, int[] targetObject, List<int> passedObjects)
	{
		//if we already pass this object (so got cyclic dependency)
		if (passedObjects.FindIndex(st => st == curObject) >= 0)
		{
			return false;
		}

		// A cached path starts with its key index, so appending it also records curObject and ends
		// this branch as found.
		if (_paths.TryGetValue(curObject, out var optimalPath))
		{
			passedObjects.AddRange(optimalPath.ToArray());
            return true;
		}

		//marking
		passedObjects.Add(curObject);

		// curObject is already marked, so reaching a root ends the path with the root itself.
		foreach (int t in targetObject)
		{
			if (curObject == t)
			{
				//target object found - finish
				return true;
			}
		}

        //proceed to walk
        List<List<int>> allPaths = new List<List<int>>();

		// Each parent gets its own copy of the path so far, so sibling branches mark objects
		// independently; only successful copies become candidates.
		for (int i = 0; i < adjacencyMatrix[curObject].Indices.Count; i++)
		{
			var nextCurObject = adjacencyMatrix[curObject].Indices[i];
			List<int> paths = new List<int>();
			paths.AddRange(passedObjects.ToArray());

			if (WalkByAdjacencyMatrix(adjacencyMatrix, nextCurObject, targetObject, paths))
			{
				allPaths.Add(paths);
			}
		}

        //res becomes optimal path if exist, i.e. as n-th parent.
		SelectOptimalPath(allPaths, out var res);

		// Every candidate begins with the index GetLocation started from, so that index is the
		// cache key; Remove first lets Add replace an earlier entry.
		if (res != null && res.Count < MaxPathSize)
		{          	
			passedObjects.Clear();
			passedObjects.AddRange(res.ToArray());
			_paths.Remove(passedObjects[0]);
			_paths.Add(passedObjects[0], passedObjects);

			return true;
		}

		return false;
	}

	/// <summary>
	/// Rebuilds all state from dsVi, so results from an earlier data set cannot leak into later
	/// calls.
	/// </summary>
	public void Init(DataSetVi dsVi)
	{
		if (dsVi == null)
		{
			throw new InvalidOperationException("Failed in analyze dataset consistency because dataset reference is null.");
		}

		_paths.Clear();

		// Clear current data
        _allObjects.Clear();
		_adjacencyMatrix = null;

		_mStrRootObjectKeys = GetRootObjectKeysStr(dsVi);
		_rootObjectKeys = GetRootObjectKeys(dsVi);

		foreach (var objRow in dsVi.DataTableObjectsHistory)
		{
			_allObjects.Add(new DataSetObject(objRow.ObjectKey, objRow.Name, objRow.Type));
		}

        // Adding parent links
        foreach (var connector in dsVi.DataTablePropertiesHistory)
        {
            var dsConnectorRow = connector;

            // Only link-type history properties define parentage: the row's Value is the parent's
            // key and the owning object history row is the child.
            if (dsConnectorRow != null && dsConnectorRow.ReportName.Contains("_LINK_")) //Is Container 'LINK', 'MAC_LINK', etc.
            {
                var dsChild = (DataSetVi.DataTableObjectsHistoryRow)dsConnectorRow.GetParentRow("DataTableObjectsHistory_DataTablePropertiesHistory");

                if (dsChild != null) //LINK has no parent, it makes sense of removing it from AdjImage
                {
                    var parentObject = _allObjects.Find(obj => obj.Objkey == dsConnectorRow.Value);
                    var childObject = _allObjects.Find(obj => obj.Objkey == dsChild.ObjectKey);
                    // Links whose parent or child key matches no history object are dropped.
                    if (parentObject != null && childObject != null)
                    {
                        childObject.ParentLinks.Add(new DataSetLink(parentObject, childObject));
                    }
                }
            }
        }

		//generate adjacency matrix
		GenerateAdjacencyMatrix(_allObjects, out _adjacencyMatrix);
		
	}

	public static string[] GetRootObjectKeys(DataSetVi dsVi)
	{
		// Keys are separated by semicolons with empty entries dropped, e.g. "a;;b" gives ["a",
		// "b"]; an empty key string throws first.
		return GetRootObjectKeysStr(dsVi).Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
	}

	static string GetRootObjectKeysStr(DataSetVi dsVi)
	{
		string rootObjKey;
		if (DataSetOptions.IsMultipleRootObjectReport(dsVi))
		{
			rootObjKey = DataSetOptions.GetMultipleRootObjectKeysFromDatatable(dsVi);
		}
		else
		{
			rootObjKey = DataSetOptions.GetRootObjectKeyFromDatatable(dsVi);
		}

		if (string.IsNullOrEmpty(rootObjKey))
		{
			throw new InvalidOperationException("Failed in getting root object key(s) from dataset.");
		}

		return rootObjKey;
	}

	public static void SetRootObjectKey(DataSetVi dsVi, string key)
	{
		// Writes the key to both the single-root and the multiple-root entries, so it is stored
		// for either kind of report.
		DataSetOptions.RootObjectKeyToDatatable(dsVi, key);
		DataSetOptions.MultipleRootObjectKeyToDatatable(dsVi, key);
	}

	public string GetLocation(string objKey)
	{
		// Every root key must match an object, otherwise an exception is thrown before any walk.
		int[] rootObjIdx = new int[_rootObjectKeys.Length];
		for (int rootObjCounter = 0; rootObjCounter < _rootObjectKeys.Length; rootObjCounter++)
		{
			rootObjIdx[rootObjCounter] = _allObjects.FindIndex(obj => obj.Objkey == _rootObjectKeys[rootObjCounter]);
			if (rootObjIdx[rootObjCounter] < 0)
			{
				throw new InvalidOperationException("Failed in find object : '" + _rootObjectKeys[rootObjCounter] + "'.");
			}
		}

		int objIdx = _allObjects.FindIndex(obj => obj.Objkey == objKey);
		if (objIdx < 0)
		{
			throw new InvalidOperationException("Failed in find object : '" + objKey + "'.");
		}

		List<int> passObjects = new List<int>();
		if (WalkByAdjacencyMatrix(_adjacencyMatrix, objIdx, rootObjIdx, passObjects))
		{
			string path = string.Empty;

			// passObjects runs from the object up to a root, and prepending builds text
			// root-first, e.g. [obj, A, root] gives >root>A>obj.
			foreach (int idx in passObjects)
			{
				path = ">" + _allObjects[idx].Objname + path;
			}

			return path;
		}
		// With no path found, only the key BusinessView gets the fixed location VI; any other key
		// throws.
		if (string.Equals(objKey, "BusinessView", StringComparison.Ordinal))
			return "VI";

		throw new InvalidOperationException("Failed in getting path from : '" + objKey + "' to '"
			+ _mStrRootObjectKeys + "'.");
	}

	/// <summary>
	/// One adjacency row: the _allObjects indices of an object's parents.
	/// </summary>
	private class Adjacent
	{
		public readonly List<int> Indices = new List<int>();
	}
}
}//namespace DataSets
