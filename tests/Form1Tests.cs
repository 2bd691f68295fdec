/*
 * Drives the Form1 window through its named controls. Each test gets a fresh temp folder holding
 * the copied sample SVG and word list plus a two-page Test.svg. That folder is made the current
 * directory, and the DocumentPath setting points at the test file before the form is built. Tests
 * set control values or click buttons, then compare the display text of list data sources. Dispose
 * restores the old directory and deletes the folder together with anything the form saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication2.Properties;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Page one pairs labels at x 10 with values at x 60 on rows y 10, 100 and 300, and has a
        /// suspicious Title at y 70; page two holds one postcode pair.
        /// </summary>
        private const string Document = @"<svg xmlns=""http://www.w3.org/2000/svg"">
  <g>
    <text x=""10"" y=""10"">First Name</text>
    <text x=""60"" y=""10"">JOHN</text>
    <text x=""10"" y=""70"" class=""suspicious"">Title</text>
    <text x=""10"" y=""100"">Last Name</text>
    <text x=""60"" y=""100"">SMITH</text>
    <text x=""10"" y=""300"">First Name</text>
    <text x=""60"" y=""300"">JANE</text>
  </g>
  <g>
    <text x=""10"" y=""10"">Postcode</text>
    <text x=""60"" y=""10"">SW1A 1AA</text>
  </g>
</svg>";

        /// <summary>
        /// Kept so Dispose can restore the working directory that the constructor changes.
        /// </summary>
        private readonly string _startFolder = Directory.GetCurrentDirectory();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own unique folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly Form1 _form;

        public Form1Tests()
        {
            Directory.CreateDirectory(_folder);
            foreach (var file in new[] { "Mortgage Application.svg", "words_alpha.txt" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(_folder, file));
            }
            File.WriteAllText(Path.Combine(_folder, "Test.svg"), Document);
            // Relative paths such as Test.svg and the Mortgage Application output folder resolve
            // against this folder, so this must happen before the form is created.
            Directory.SetCurrentDirectory(_folder);
            Settings.Default["DocumentPath"] = "Test.svg";
            _form = new Form1();
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            Directory.SetCurrentDirectory(_startFolder);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name is missing or duplicated.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)_form.Controls.Find(name, true).Single();

        private List<string> Texts(string name)
        {
            var list = Find<ListControl>(name);
            // Reads DataSource rather than Items and formats each entry with GetItemText, so the
            // assertions compare what the list displays.
            return ((IEnumerable)list.DataSource).Cast<object>().Select(list.GetItemText).ToList();
        }

        [Fact]
        public void Start_LoadsTheDocumentOfTheSetting()
        {
            Assert.Single(Texts("cmbDocuments"));
            Assert.Equal(new[] { "1", "2" }, Texts("cmbPages"));
            Assert.Equal(new[] { "First Name", "JOHN", "Title", "Last Name", "SMITH", "First Name", "JANE" }, Texts("cmbElements"));
        }

        [Fact]
        public void Browse_ListsTheElementsOfTheChosenPage()
        {
            Find<ComboBox>("cmbPages").SelectedIndex = 1;
            Assert.Equal(new[] { "Postcode", "SW1A 1AA" }, Texts("cmbElements"));
        }

        [Fact]
        public void Search_NarrowsTheElementsWhateverTheCase()
        {
            // "nAME" still matches the three labels containing "Name"; "zzz" empties the list, so
            // no element is selected and the locality list stays empty.
            Find<TextBox>("txtSearch").Text = "nAME";
            Assert.Equal(new[] { "First Name", "Last Name", "First Name" }, Texts("cmbElements"));
            Find<TextBox>("txtSearch").Text = "zzz";
            Assert.Empty(Texts("cmbElements"));
            Find<NumericUpDown>("numLocalityDistance").Value = 60;
            Assert.Empty(Texts("lstLocality"));
        }

        [Fact]
        public void Locality_ListsNearDictionaryWordsThatAreNotSuspicious()
        {
            // Index 3 is Last Name at (10,100); First Name at (10,10) lies 90 away and is listed,
            // and a distance of 60 drops it.
            Find<ComboBox>("cmbElements").SelectedIndex = 3;
            Assert.Equal(new[] { "First Name" }, Texts("lstLocality"));
            Find<NumericUpDown>("numLocalityDistance").Value = 60;
            Assert.Empty(Texts("lstLocality"));
        }

        /// <summary>
        /// Index 1 is JOHN at (60,10), which gets labelled First Name.
        /// </summary>
        private void SaveJohnAsFirstName()
        {
            Find<ComboBox>("cmbElements").SelectedIndex = 1;
            Find<ComboBox>("cmbElementTypes").SelectedItem = "First Name";
            Find<Button>("btnSave").PerformClick();
        }

        [Fact]
        public void Save_AddsTheDatapointAndWritesIt()
        {
            SaveJohnAsFirstName();
            Assert.Equal(new[] { "First Name (2 localities)" }, Texts("lstDataPoints"));
            var lastName = _form._datapoints.Single().ElementLocalities[1];
            // The offsets are JOHN minus Last Name: 60-10 gives 50 and 10-100 gives -90.
            Assert.Equal(new[] { 50.0, -90.0 }, new[] { lastName.X, lastName.Y });
            var file = Directory.GetFiles("Mortgage Application", "*.xml").Single();
            Assert.Contains("<ElementType>First Name</ElementType>", File.ReadAllText(file));
            // With nothing matching the search, nothing is selected, so Save adds no second
            // datapoint.
            Find<TextBox>("txtSearch").Text = "zzz";
            Find<Button>("btnSave").PerformClick();
            Assert.Single(_form._datapoints);
        }

        [Fact]
        public void View_ListsTheLocalitiesOfTheChosenDatapoint()
        {
            // The first datapoint, JOHN, was saved with the First Name and Last Name localities.
            SaveJohnAsFirstName();
            Find<ComboBox>("cmbElements").SelectedIndex = 3;
            Find<ComboBox>("cmbElementTypes").SelectedItem = "Last Name";
            Find<Button>("btnSave").PerformClick();
            Find<ListBox>("lstDataPoints").SelectedIndex = 0;
            Assert.Equal(new[] { "First Name", "Last Name" }, Texts("lstDataPointLocalities"));
        }

        [Fact]
        public void Read_ListsTheValuesFoundWhereTheTypeWasLearnedMostFoundFirst()
        {
            SaveJohnAsFirstName();
            // A stray non-XML file is placed beside the saved XML before the read tab loads.
            File.WriteAllText("Mortgage Application/notes.txt", "notes");
            var tabMain = Find<TabControl>("tabMain");
            tabMain.SelectedTab = tabMain.TabPages["tabRead"];
            Assert.EndsWith("Mortgage Application", Texts("cmbLearnedDocuments").Single());
            Assert.Equal(new[] { "First Name" }, Texts("lstAvailableElementTypes"));
            // JOHN and JANE both sit 50 to the right of a First Name label, matching the learned
            // offset.
            Assert.Equal(new[] { "JOHN", "JANE" }, Texts("lstProbableLocations"));
        }
    }
}
