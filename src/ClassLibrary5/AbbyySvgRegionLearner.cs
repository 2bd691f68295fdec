/*
 * Turns parsed SVG documents into text elements grouped by page and then by document. GetPages
 * gives each XDocument a fresh Guid and treats each top-level g element of the root as one page,
 * in order. It turns every text element below that page into an Element carrying the page's scale
 * and groups them by page number. GetDocuments flattens the pages of all documents and regroups
 * them by the Guid of each page's first element, so each input document becomes one group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ClassLibrary5
{
    public class AbbyySvgRegionLearner
    {
        private List<XDocument> _documents { get; set; }
        private string _documentType { get; set; }

        public AbbyySvgRegionLearner(List<XDocument> documents, string documentType)
        {
            _documents = documents;
            _documentType = documentType;
        }

        public IEnumerable<IGrouping<Guid, IGrouping<object, Element>>> GetDocuments()
        {
            // First() cannot fail, because GroupBy never forms an empty group; a page or document
            // with no text elements simply produces no group.
            return _documents.SelectMany(GetPages).GroupBy(x => x.First().DocumentGuid);
        }

        private IEnumerable<IGrouping<object, Element>> GetPages(XDocument document)
        {
            // A new Guid on each call means the same XDocument listed twice still yields two
            // separate documents.
            var documentGuid = Guid.NewGuid();
            // Taking the namespace from the root lets both plain and xmlns-qualified SVG match.
            var svg = document.Root.Name.Namespace;
            return document.Root.Elements(svg + "g").SelectMany((page, index) =>
            {
                // Captures the first scale argument, so "scale(0.24)" gives 0.24; a missing
                // transform becomes "" and falls back to a scale of 1.
                var scale = Regex.Match((string)page.Attribute("transform") ?? "", @"scale\(\s*([^\s,)]+)");
                return page.Descendants(svg + "text").Select(text => new Element()
                {
                    DocumentGuid = documentGuid,
                    DocumentType = _documentType,
                    PageNumber = index + 1,
                    Suspicious = (string)text.Attribute("class") == "suspicious",
                    Text = text.Value,
                    X = (double)text.Attribute("x"),
                    Y = (double)text.Attribute("y"),
                    Scale = scale.Success ? double.Parse(scale.Groups[1].Value, CultureInfo.InvariantCulture) : 1
                });
            }).GroupBy(x => (object)x.PageNumber);
        }
    }
}
