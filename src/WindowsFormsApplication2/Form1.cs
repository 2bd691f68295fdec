/*
 * Loads one SVG document through AbbyySvgRegionLearner, grouped first by document Guid and then by
 * page, and uses it to learn and predict where labelled values sit. On the Learn tab the user
 * picks a document, a page and an element. The nearby, dictionary-matching, non-suspicious
 * elements are saved as a Datapoint whose coordinates are offsets from the picked element, and
 * each one is written as XML into the "Mortgage Application" folder. On the Read tab the saved
 * Datapoints of a chosen folder are grouped by element type. Selecting a type projects each stored
 * offset back onto the first loaded document and ranks the texts found there by how often they are
 * hit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ClassLibrary5;

namespace WindowsFormsApplication2
{
    /// <summary>
    /// One training sample: a label plus neighbouring elements whose X and Y are offsets from the
    /// labelled element, not absolute positions. It is written and read with XmlSerializer, so its
    /// properties must stay public and settable.
    /// </summary>
    public class Datapoint
    {
        public string ElementType { get; set; }

        public List<Element> ElementLocalities { get; set; }
        public override string ToString()
        {
            // Text shown by lstDataPoints, for example "Postcode (4 localities)".
            return $"{ElementType} ({ElementLocalities.Count} localities)";
        }
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// Outer groups are documents; inner groups are pages. Prediction indexes the inner groups
        /// with PageNumber - 1, so they are assumed to be in page order starting at page 1.
        /// </summary>
        private IEnumerable<IGrouping<Guid, IGrouping<object, Element>>> _documents { get; set; }
        private List<string> _elementTypes { get; set; }
        public List<Datapoint> _datapoints { get; set; } = new List<Datapoint>();
        /// <summary>
        /// Read from the working directory when the form is constructed; every locality check scans
        /// this whole list.
        /// </summary>
        private List<string> _dictionaryWords { get; set; } = File.ReadAllLines("words_alpha.txt").ToList();

        /// <summary>
        /// Controls must exist before InitializeElementTypes binds to them. Binding cmbDocuments
        /// fires its SelectedIndexChanged, which cascades through the pages and elements.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeElementTypes();
            lstDataPoints.DataSource = _datapoints;
            var doc = XDocument.Load(Properties.Settings.Default.DocumentPath);
            var learner = new AbbyySvgRegionLearner(new List<XDocument>() { doc }, "Mortgage Application");
            // Materialised once so that later First() calls reuse the same list.
            _documents = learner.GetDocuments().ToList();
            cmbDocuments.DataSource = _documents;
            cmbDocuments.DisplayMember = "Key";
            // Maximum is raised before Value because NumericUpDown's default maximum of 100 would
            // reject 125.
            numLocalityDistance.Maximum = 10000;
            numLocalityDistance.Value = 125;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
        }

        private void InitializeElementTypes()
        {
            _elementTypes = new List<string>() { "First Name", "Last Name", "First Name 2", "Last Name 2",
                "Postcode", "Postcode 2", "Account Number", "Customer Number", "Date of Birth", "Date of Birth 2" };
            cmbElementTypes.DataSource = _elementTypes;
        }

        private void cmbDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding the page list fires cmbPages_SelectedIndexChanged, which refreshes the
            // elements in turn.
            cmbPages.DataSource = (cmbDocuments.SelectedItem as IEnumerable<IGrouping<object, Element>>).ToList();
            cmbPages.DisplayMember = "Key";
        }

        private void cmbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbElements.DataSource = (cmbPages.SelectedItem as IEnumerable<Element>).ToList();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Case-insensitive substring filter on the current page; for example, "post" keeps
            // "Postcode".
            cmbElements.DataSource = (cmbPages.SelectedItem as IEnumerable<Element>).Where(x => x.Text.ToLower().Contains(txtSearch.Text.ToLower())).ToList();
        }

        private void cmbElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three filters run in order: inside the box, contains a dictionary word, not
            // flagged suspicious.
            lstLocality.DataSource = (cmbPages.SelectedItem as IEnumerable<Element>).Where(IsElementInLocality)
                .Where(IsElementDictionaryWord)
                .Where(x => !IsElementSuspicious(x)).ToList();
        }

        /// <summary>
        /// Uses an open square box of half-width numLocalityDistance around the selected element.
        /// With the selection at (300,400) and distance 125, X must lie in (175,425) and Y in
        /// (275,525), so an element at exactly X=425 is left out. Returns false with no selection
        /// and excludes the selected element itself.
        /// </summary>
        private bool IsElementInLocality(Element element)
        {
            var selectedElement = cmbElements.SelectedItem as Element;
            var localityDistance = numLocalityDistance.Value;
            return selectedElement != null
                && (decimal)selectedElement.X + localityDistance > (decimal)element.X
                && (decimal)selectedElement.X - localityDistance < (decimal)element.X
                && (decimal)selectedElement.Y + localityDistance > (decimal)element.Y
                && (decimal)selectedElement.Y - localityDistance < (decimal)element.Y
                && selectedElement != element;
        }

        /// <summary>
        /// Case-sensitive substring test, so a text passes if any dictionary entry appears anywhere
        /// inside it.
        /// </summary>
        private bool IsElementDictionaryWord(Element element) => _dictionaryWords.Any(x => element.Text.Contains(x));

        private bool IsElementSuspicious(Element element) => element.Suspicious;

        private void numLocalityDistance_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes the locality list with the new distance.
            cmbElements_SelectedIndexChanged(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbElements.SelectedItem == null) { return; }
            // Offsets are selected minus neighbour. With the selection at X=300 and a neighbour at
            // X=250, the stored X is 50. Prediction adds 50 back to a matching neighbour to land
            // on 300.
            var datapoint = new Datapoint()
            {
                ElementType = (cmbElementTypes.SelectedItem as string),
                ElementLocalities = (lstLocality.DataSource as IEnumerable<Element>).Select(x => new Element()
                {
                    DocumentGuid = x.DocumentGuid,
                    DocumentType = x.DocumentType,
                    PageNumber = x.PageNumber,
                    Suspicious = x.Suspicious,
                    Text = x.Text,
                    X = (cmbElements.SelectedItem as Element).X - x.X,
                    Y = (cmbElements.SelectedItem as Element).Y - x.Y
                }).ToList()
            };
            _datapoints.Add(datapoint);
            // The path is relative to the working directory, which the Read tab lists for learned
            // folders.
            if (!Directory.Exists("Mortgage Application"))
            {
                Directory.CreateDirectory("Mortgage Application");
            }
            // The UTC file time gives each save its own file name.
            SerializeObject(datapoint, $"Mortgage Application/{DateTime.Now.ToFileTimeUtc().ToString()}.xml");
            // A List<T> raises no change events, so a fresh copy is bound to make the ListBox show
            // the new item.
            lstDataPoints.DataSource = _datapoints.ToList();
            lstDataPoints.Refresh();
        }

        private void lstDataPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstDataPointLocalities.DataSource = ((lstDataPoints.SelectedItem as Datapoint).ElementLocalities).ToList();
        }

        /// <summary>
        /// Serialises into memory, reloads the result as an XmlDocument and saves it. Any exception
        /// is swallowed, so a failed write leaves the Datapoint only in _datapoints.
        /// </summary>
        public void SerializeObject<T>(T serializableObject, string fileName)
        {
            if (serializableObject == null) { return; }
            try
            {
                var xmlDocument = new System.Xml.XmlDocument();
                var serializer = new System.Xml.Serialization.XmlSerializer(serializableObject.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                    stream.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deserializes an xml file into an object
        /// </summary>
        public T DeSerializeObject<T>(string fileName)
        {
            // Returns default(T) for an empty name or for any load or parse failure; the caller
            // filters those nulls out.
            if (string.IsNullOrEmpty(fileName)) { return default(T); }
            T objectOut = default(T);
            try
            {
                var xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.Load(fileName);
                string xmlString = xmlDocument.OuterXml;

                using (StringReader read = new StringReader(xmlString))
                {
                    Type outType = typeof(T);
                    var serializer = new System.Xml.Serialization.XmlSerializer(outType);
                    // With XmlResolver set to null, external resources referenced by the XML are
                    // not resolved.
                    using (System.Xml.XmlReader reader = new System.Xml.XmlTextReader(read) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    read.Close();
                }
            }
            catch (Exception)
            {
            }
            return objectOut;
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every subdirectory of the working directory is offered, reduced to the last segment
            // after a backslash.
            if (tabMain.SelectedTab.Name == "tabRead")
            {
                cmbLearnedDocuments.DataSource =
                    Directory.GetDirectories(Directory.GetCurrentDirectory()).Select(x => 
                    x.Split(new string[] { "\\"}, StringSplitOptions.None).Last()).ToList();
            }
        }

        private void cmbLearnedDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            var datapoints = new List<Datapoint>();
            // The bare folder name resolves against the current directory. Every file in it is
            // parsed, and non-Datapoint files end up null.
            var files = Directory.GetFiles(cmbLearnedDocuments.SelectedItem.ToString());
            foreach (var file in files)
            {
                datapoints.Add(DeSerializeObject<Datapoint>(file));
            }
            lstAvailableElementTypes.DataSource = datapoints.Where(x => x != null).GroupBy(x => x.ElementType).ToList();
            lstAvailableElementTypes.DisplayMember = "Key";
        }

        private void lstAvailableElementTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For each stored neighbour, elements with exactly the same text on that page number
            // of the first loaded document are shifted by the stored offset to give a candidate
            // position.
            var learnedData = (lstAvailableElementTypes.SelectedItem as IGrouping<string, Datapoint>);
            var probableLocations = new List<Element>();
            foreach (var element in learnedData.SelectMany(x => x.ElementLocalities))
            {
                probableLocations.AddRange(
                        _documents.First()
                        .ToList()[element.PageNumber - 1]
                        .Where(x => x.Text == element.Text)
                        .Select(x => new Element()
                        {
                            X = x.X + element.X,
                            Y = x.Y + element.Y,
                            PageNumber = x.PageNumber,
                            Scale = x.Scale,
                        })
                    );
            }
            foreach (var probableLocation in probableLocations)
            {
                // Each candidate takes the text of the first element found within tolerance of it.
                probableLocation.Text = _documents.First().ToList()[probableLocation.PageNumber - 1]
                    .Where(x => IsElementAtProbableLocation(x, probableLocation)).FirstOrDefault()?.Text;
            }
            // Candidates with no element near them are dropped. The remaining texts are ranked by
            // the number of candidates landing on them, so a text hit from two neighbours ranks
            // above one hit once.
            probableLocations.RemoveAll(x => x.Text == null);
            lstProbableLocations.DataSource = 
                probableLocations.GroupBy(x => x.Text).OrderByDescending(x => x.Count()).ToList();
            lstProbableLocations.DisplayMember = "Key";
        }

        private bool IsElementAtProbableLocation(Element element, Element probableLocation)
        {
            var localityDistance = 1;
            // Inclusive box whose half-width is localityDistance scaled by the ratio of the
            // element's Scale to the candidate's Scale.
            return probableLocation.X + localityDistance / probableLocation.Scale * element.Scale >= element.X
                && probableLocation.X - localityDistance / probableLocation.Scale * element.Scale <= element.X
                && probableLocation.Y + localityDistance / probableLocation.Scale * element.Scale >= element.Y
                && probableLocation.Y - localityDistance / probableLocation.Scale * element.Scale <= element.Y;
        }
    }
}
