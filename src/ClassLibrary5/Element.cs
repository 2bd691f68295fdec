/*
 * Holds one text item from an SVG page, with its document, 1-based page, suspicion flag, position
 * and page scale; ToString shows just the text.
 */
using System;

namespace ClassLibrary5
{
    public class Element
    {
        public Guid DocumentGuid { get; set; }
        public string DocumentType { get; set; }
        public int PageNumber { get; set; }
        public bool Suspicious { get; set; }
        public string Text { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Scale { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
