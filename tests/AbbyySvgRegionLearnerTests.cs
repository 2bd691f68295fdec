/*
 * Checks AbbyySvgRegionLearner on inline SVG strings: how pages are numbered, how each document
 * gets its own Guid, and how text attributes and the page scale reach each Element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ClassLibrary5;
using Xunit;

namespace WindowsFormsApplication2.Tests
{
    public class AbbyySvgRegionLearnerTests
    {
        /// <summary>
        /// Each string becomes its own XDocument, and therefore its own document group, all sharing
        /// one document type.
        /// </summary>
        private static List<IGrouping<System.Guid, IGrouping<object, Element>>> GetDocuments(params string[] svgs)
        {
            return new AbbyySvgRegionLearner(svgs.Select(XDocument.Parse).ToList(), "Mortgage Application").GetDocuments().ToList();
        }

        [Fact]
        public void PagesAreNumberedFromOneInOrderAndEachDocumentHasItsOwnGuid()
        {
            var documents = GetDocuments(
                "<svg><g><text x='1' y='2'>a</text></g><g><text x='1' y='2'>b</text></g></svg>",
                "<svg><g><text x='1' y='2'>c</text></g></svg>");
            // Two inputs must give two distinct Guid keys.
            Assert.Equal(2, documents.Select(x => x.Key).Distinct().Count());
            // Page keys are boxed ints, hence the object array.
            Assert.Equal(new object[] { 1, 2 }, documents[0].Select(x => x.Key));
            Assert.Equal(new[] { 2 }, documents[0].Last().Select(x => x.PageNumber));
            // Every element on the single page of the second document must carry that document's
            // key.
            Assert.All(documents[1].Single(), x => Assert.Equal(documents[1].Key, x.DocumentGuid));
        }

        [Fact]
        public void ElementsTakeTheirTextPositionSuspicionAndPageScale()
        {
            // The root is namespaced, and only the first page has a transform, so the second page
            // should fall back to a scale of 1.
            var pages = GetDocuments("<svg xmlns='http://www.w3.org/2000/svg'>"
                + "<g transform='scale(0.24)'><text x='12.5' y='40' class='suspicious'>C0O42</text></g>"
                + "<g><text x='1' y='2'>Postcode</text></g></svg>").Single().ToList();
            var suspicious = pages[0].Single();
            // Packing all five values into object arrays checks them in one assertion.
            Assert.Equal(new object[] { "C0O42", 12.5, 40.0, true, 0.24 },
                new object[] { suspicious.Text, suspicious.X, suspicious.Y, suspicious.Suspicious, suspicious.Scale });
            Assert.False(pages[1].Single().Suspicious);
            Assert.Equal(1, pages[1].Single().Scale);
        }
    }
}
