using System;
using System.Collections;
using System.Windows.Forms;

    namespace DebtManagerTest.InterfaceComponents
    {
        #region IndexNodeClasses
        //This index node is used in the main form to reference
        //tree nodes in the case tree. There is one of these nodes
        //per index type, and each node handles indexing according
        //to that node's data.
        public class IndexNode: TreeNode
        {
            //a hash table for indexing purposes
            public CaseNodeIndexer Indexer;
            /// <summary>
            /// Stays null until an empty value is placed, so no "Not Specified" node appears unless
            /// one is needed.
            /// </summary>
            protected TreeNode mNullNode = null;
            /// <summary>
            /// Not set by this class. Callers must maintain hasData and LastDataLoad themselves.
            /// </summary>
            public bool hasData = false;
            public DateTime LastDataLoad;
            /// <summary>
            /// This constructor leaves Text and images at defaults. Created branch nodes copy those
            /// defaults.
            /// </summary>
            public IndexNode()
            {
             Indexer = new CaseNodeIndexer();   
            }
            public IndexNode(string text, int image, int selectedImage)
            {
                Text = text;
                ImageIndex = image;
                SelectedImageIndex = selectedImage;
                //Initialize the indexer
                Indexer = new CaseNodeIndexer();
            }
            //implement the specific data placement in the hierarchy
            protected virtual TreeNode PlaceInHierachy(Object orderData) { return this; }

            /// <summary>
            /// Every case becomes a new leaf, even when its number is already indexed. The tree
            /// then shows a duplicate, but the indexer keeps only the first node for that number.
            /// </summary>
            public void AddNode(string Text, object orderData, int CaseID)
            {

                TreeNode baseNode = PlaceInHierachy(orderData);
                // The leaf always uses image 15 regardless of the index node's images.
                CaseTreeNode newNode = new CaseTreeNode(Text, 15, 15, CaseID); 

                baseNode.Nodes.Add(newNode);
                Indexer.AddNode(CaseID, newNode);
            }
            /// <summary>
            /// After CleanUp, Indexer is null and a later AddNode will throw. The tree nodes
            /// themselves are left in place.
            /// </summary>
            public void CleanUp()
            {
                Indexer.CleanUp();
                Indexer = null;
            }

            /// <summary>
            /// Created lazily on first use and appended after any nodes already present, so "Not
            /// Specified" sits wherever the first empty value arrived. Every later call returns the
            /// same node.
            /// </summary>
            public TreeNode NullNode
            {
                get
                {
                    if (mNullNode == null)
                    {
                        // Takes this index node's current images. Later image changes on this node
                        // do not update it.
                        mNullNode = new TreeNode("Not Specified", ImageIndex, SelectedImageIndex);
                        Nodes.Add(mNullNode);
                        return mNullNode;
                    }
                    else
                        return mNullNode;
                }
            }
        }

        //implements functionality for reverse indexing a string
        public class CRReverseIndexNode : InterfaceComponents.IndexNode
        {
            public CRReverseIndexNode(string text, int image, int selectedImage)
                : base(text, image, selectedImage) {}

            /// <summary>
            /// orderData must not be null: a null reference throws on Equals. Only DBNull routes to
            /// the "Not Specified" node. A non-string value throws on the cast below.
            /// </summary>
            protected override TreeNode PlaceInHierachy(Object orderData)
            {
                //If the name is specified, place the node.  Otherwise, place in the null node.
                if (!orderData.Equals(DBNull.Value))
                {
                    //cast our name data for indexing
                    String orderDataString = (String)orderData;
                    //This node, if using a reverse index will start out pointing at
                    //the base of the hierarchy
                    String[] addressArray = orderDataString.Split('\n', '\r');

                    int numOfSubLevels = addressArray.Length;

                    //Iterate over the elements of address array in reverse order
                    //to get the address indexed properly
                    //To index the address
                    //pointer is the reference to the node we are appending to
                    //replaces "this"
                    bool hitMatch = false;
                    TreeNode pointer = (TreeNode)this;

                    // Walks the lines from last to first, so "Street\nCity\nCountry" nests Country
                    // > City > Street. A CRLF split yields empty entries between lines, which the
                    // skip below drops. If every line is empty, the case lands directly under this
                    // index node.
                    for (int i = numOfSubLevels; i > 0; i--)
                    {
                        //skip over empty strings
                        if (addressArray[i - 1] == "") continue;

                        hitMatch = false;
                        // Matching is exact and case-sensitive on node text, so "Main St" and
                        // "main st" become separate sibling branches.
                        foreach (TreeNode n in pointer.Nodes)
                        {
                            if (n.Text == addressArray[i - 1])
                            {
                                pointer = n;
                                hitMatch = true;
                                break;
                            }
                        }
                        //If we didn't find a matching node, create one
                        if (!hitMatch)
                        {
                            pointer = pointer.Nodes.Add(addressArray[i - 1]);
                            pointer.ImageIndex = ImageIndex;
                            pointer.SelectedImageIndex = SelectedImageIndex;
                        }
                    }
                    return pointer;
                }
                else
                    return NullNode;
            }
        }


        //for indexing data as a string that can act as a kind of single level hierarchy.
        public class SpaceIndexNode : IndexNode
        {
            public SpaceIndexNode(string text, int image, int selectedImage)
                : base(text, image, selectedImage) {}

            /// <summary>
            /// A value like "John  Smith" splits into "John", "", "Smith", so consecutive spaces
            /// create a node with empty text. An empty string yields one empty-text level.
            /// </summary>
            protected override TreeNode PlaceInHierachy(Object orderData)
            {
                if (!orderData.Equals(DBNull.Value))
                {
                    //cast our name data for indexing
                    String orderDataString = Convert.ToString(orderData);
                    //This node, if using a reverse index will start out pointing at
                    //the base of the hierarchy
                    String[] tempArray = orderDataString.Split(' ');
                    int NumOfSubLevels = tempArray.Length;

                    bool hitMatch = false;
                    TreeNode pointer = (TreeNode)this;

                    // Words nest in their original order, so "John Smith" places the case under
                    // John > Smith.
                    for (int i = 0; i < NumOfSubLevels; i++)
                    {
                        hitMatch = false;
                        foreach (TreeNode n in pointer.Nodes)
                        {
                            if (n.Text == tempArray[i])
                            {
                                pointer = n;
                                hitMatch = true;
                                break;
                            }
                        }
                        //If we didn't find a matching node, create one
                        if (!hitMatch)
                        {
                            pointer = pointer.Nodes.Add(tempArray[i]);
                            pointer.ImageIndex = ImageIndex;
                            pointer.SelectedImageIndex = SelectedImageIndex;
                        }
                    }
                    return pointer;
                }
                else
                    return NullNode;
            }
        }

        //for dates we will need to parse the date string 
        public class DateIndexNode : IndexNode
        {
            public DateIndexNode(string text, int image, int selectedImage)
                : base(text, image, selectedImage) {}

            /// <summary>
            /// Always builds exactly three levels, year &gt; month name &gt; day. 2023-03-05 files
            /// under "2023" &gt; "March" &gt; "5". The time of day is ignored. The month name
            /// depends on the current culture, so text matching only holds within one culture.
            /// </summary>
            protected override TreeNode PlaceInHierachy(Object orderData)
            { //deconstruct the date into years, months and days
                if (!orderData.Equals(DBNull.Value))
                {
                    //cast our name data for indexing
                    DateTime dt = Convert.ToDateTime(orderData);

                    bool NodeFound = false;

                    TreeNode subNode = (TreeNode)this;
                    String nodeText = null;

                    // Levels are chosen by step number, so reordering the cases reorders the
                    // hierarchy.
                    for (int i = 1; i < 4; i++)
                    {
                        NodeFound = false;
                        switch (i)
                        {
                            case 1:
                                nodeText = Convert.ToString(dt.Year);
                                break;
                            case 2:
                                nodeText = String.Format("{0:MMMM}", dt);
                                break;
                            case 3:
                                nodeText = Convert.ToString(dt.Day);
                                break;
                        }
                        foreach (TreeNode t in subNode.Nodes)
                        {
                            if (t.Text == nodeText)
                            {
                                subNode = t;
                                NodeFound = true;
                                break;
                            }
                        }
                        //We really didn't find that node, so we'll have to
                        //create it.
                        if (!NodeFound)
                        {
                            subNode = subNode.Nodes.Add(nodeText);
                            subNode.ImageIndex = ImageIndex;
                            subNode.SelectedImageIndex = SelectedImageIndex;
                        }
                    }
                    return subNode;
                }
                else
                    return NullNode;
            }
        }

        //A node that controls simple indexing:
        //Dates, strings, and all other simple data
        public class SimpleIndexNode : IndexNode
        {
            public SimpleIndexNode(string text, int image, int selectedImage)
                : base(text, image, selectedImage) {}

            /// <summary>
            /// Groups on the value's string form only, so 1 and "1" share a node. Matching scans
            /// the children linearly on each add.
            /// </summary>
            protected override TreeNode PlaceInHierachy(Object orderData)
            {
                //return a reference to the null node
                if (!orderData.Equals(DBNull.Value))
                {
                    String nodeText = Convert.ToString(orderData);
                    TreeNode subNode = (TreeNode)this;
                    bool NodeFound = false;
                    foreach (TreeNode t in subNode.Nodes)
                    {
                        if (t.Text == nodeText)
                        {
                            subNode = t;
                            NodeFound = true;
                            break;
                        }
                    }
                    //We really didn't find that node, so we'll have to
                    //create it.
                    if (!NodeFound)
                    {
                        subNode = subNode.Nodes.Add(nodeText);
                        subNode.ImageIndex = ImageIndex;
                        subNode.SelectedImageIndex = SelectedImageIndex;
                    }
                    return subNode;
                }
                else
                    return NullNode;
            }
        }

        //This tree node type specifies whether a particular tree node
        //has a case on it, or whether it is just storing hierarchy information.
        //It also stores the case ID in the Tree node so that it can be referred to later
        //by visual controls.
        public class CaseTreeNode : TreeNode
        {
            /// <summary>
            /// Zero only when unset through this constructor. Every construction path here assigns
            /// a caller value.
            /// </summary>
            private int mCaseID = 0;
            public CaseTreeNode(string text, int image, int selectedImage, int caseID)
            {
                Text = text;
                ImageIndex = image;
                SelectedImageIndex = selectedImage;
                mCaseID = caseID;
            }
            public int CaseID
            {
                get { return mCaseID; }
            }
        }

        //This particular class is used by the list index node type to quickly
        //reference nodes by caseID.
        public class CaseNodeIndexer
        {
            private Hashtable htList = null;

            public CaseNodeIndexer()
            {
                htList = new Hashtable();
            }
            //Add a case node to the caseNodeIndex
            //if that node doesn't already exist
            public void AddNode(int CaseID, CaseTreeNode node)
            {
                // The first node added for a case number wins. Later adds with the same number are
                // silently ignored.
                if (!htList.Contains(CaseID))
                    htList.Add(CaseID, node);

            }

            //Connect a leaf node with the caseID number
            public CaseTreeNode GetCaseNode(int CaseID)
            {
                // Returns null for an unknown case number rather than throwing, so callers must
                // check. Throws if CleanUp has already run.
                return (CaseTreeNode)htList[CaseID];
            }
            public TreeNode GetNode(int CaseID)
            {
                return (TreeNode)htList[CaseID];
            }

            public bool Contains(int CaseID)
            {
                return htList.Contains(CaseID);
            }

            /// <summary>
            /// Drops the lookup references only. The object is unusable afterwards because every
            /// member dereferences htList.
            /// </summary>
            public void CleanUp()
            {
                htList.Clear();
                htList = null;
            }
        }

        #endregion
    }
