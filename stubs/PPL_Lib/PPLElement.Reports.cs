// Stand-in for the host library's element members that reports read: real-world heights and angles
// (each element's CoordinateZ/CoordinateA added up to the pole, heights less the pole's bury depth),
// type text, weight, the element's load information, spans' tension and sag, taps, merged anchors, notes
// as report text and the pole's photos.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MigraDocCore.DocumentObjectModel;

namespace PPL_Lib
{
    public partial class PPLElement
    {
        /// <summary>The pole this element is on, or null.</summary>
        private PPLPole OwningPole()
        {
            for (PPLElement e = this; e != null; e = e.Parent)
                if (e is PPLPole) return (PPLPole)e;
            return null;
        }

        /// <summary>Inches above the pole's butt: the CoordinateZ of this element and of each parent below the pole.</summary>
        public double GetRealWorldHeightFromButt()
        {
            double lHeight = 0;
            for (PPLElement e = this; e != null && !(e is PPLPole) && !(e is PPLGroundLine); e = e.Parent)
                lHeight += e.GetValueDouble("CoordinateZ");
            return lHeight;
        }

        /// <summary>Inches above the ground line.</summary>
        public double GetRealWorldHeightFromGL()
        {
            PPLPole lPole = OwningPole();
            return GetRealWorldHeightFromButt() - (lPole == null ? 0 : lPole.GetValueDouble("BuryDepthInInches"));
        }

        /// <summary>Angle around the pole in radians: CoordinateA of this element and of each parent below the pole.</summary>
        public double GetRealWorldCoordinateA()
        {
            double lAngle = 0;
            for (PPLElement e = this; e != null && !(e is PPLPole) && !(e is PPLGroundLine); e = e.Parent)
                lAngle += e.GetValueDouble("CoordinateA");
            return lAngle;
        }

        public string TypeString
        {
            get
            {
                string lType = IsValueDefined("Type") ? GetValueString("Type") : string.Empty;
                return lType.Length > 0 ? lType : GetSchemaKey();
            }
        }

        /// <summary>The label the host shows for the attribute.</summary>
        public string GetDisplayedLabel(string pName)
        {
            PPLGridModel.Attribute lAttr = Object == null ? null : Object.Find(pName);
            return lAttr == null || string.IsNullOrEmpty(lAttr.DisplayedName) ? pName : lAttr.DisplayedName;
        }

        /// <summary>The element's own weight in pounds (a span carries half its length), times the case's vertical load factor when asked.</summary>
        public virtual double ElementWeightInLbs(LoadAnalysisCase pLAC, bool pApplyLoadFactor)
        {
            double lWeight = this is PPLSpan
                ? GetValueDouble("PoundsPerInch") * GetValueDouble("SpanDistanceInInches") / 2.0
                : GetValueDouble("Weight");
            if (pApplyLoadFactor && pLAC != null && pLAC.cEnvironment.GetValueDouble("Vertical LF") > 0)
                lWeight *= pLAC.cEnvironment.GetValueDouble("Vertical LF");
            return lWeight;
        }

        /// <summary>
        /// The element's line of the load report. A span pulls on the pole with its tension at its height,
        /// so its shear load is the tension and its ground-line moment that load times the height in feet.
        /// </summary>
        public virtual bool FillElementInfo(ReportItems.ElementInfo pElementInfo, PoleLoadInfo pPoleLoadInfo)
        {
            if (pElementInfo == null || pPoleLoadInfo == null) return false;
            pElementInfo.Description = DescriptionString;
            pElementInfo.Type = TypeString;
            pElementInfo.Owner = GetValueString("Owner");
            pElementInfo.Height = GetRealWorldHeightFromGL() / 12.0;
            pElementInfo.VerticalLoad = ElementWeightInLbs(pPoleLoadInfo.cLAC, true);
            pElementInfo.ShearLoad = this is PPLSpan ? ((PPLSpan)this).MaxAppliedTension : 0.0;
            pElementInfo.MomentSumAtGL = pElementInfo.ShearLoad * pElementInfo.Height;
            double lAllowable = pPoleLoadInfo.cPole.GetValueDouble("AllowableMomentGL");
            pElementInfo.PercentPoleMomentCapacity = lAllowable > 0 ? pElementInfo.MomentSumAtGL / lAllowable * 100.0 : 0.0;
            return true;
        }
    }

    public partial class PPLSpan
    {
        public class SpanSag
        {
            public double SagInFeet;
        }

        public class SpanSags
        {
            public SpanSag cNominalCatenary = new SpanSag();
        }

        /// <summary>The span's tension in pounds.</summary>
        public double MaxAppliedTension
        {
            get { return GetValueDouble("Tension"); }
        }

        /// <summary>Mid-span sag of the wire under its own weight: w L^2 / (8 T), in feet.</summary>
        public SpanSags GetSagsForClearanceAnalysis(LoadAnalysisCase pLAC)
        {
            SpanSags lSags = new SpanSags();
            double lPoundsPerFoot = GetValueDouble("PoundsPerInch") * 12.0;
            double lLengthFeet = GetValueDouble("SpanDistanceInInches") / 12.0;
            double lTension = MaxAppliedTension;
            if (lTension > 0) lSags.cNominalCatenary.SagInFeet = lPoundsPerFoot * lLengthFeet * lLengthFeet / (8.0 * lTension);
            return lSags;
        }

        /// <summary>The tap the span stops at, if any.</summary>
        public PPLTap GetTap()
        {
            return Children.OfType<PPLTap>().FirstOrDefault();
        }
    }

    public partial class PPLCrossArm
    {
        public double LengthInInches
        {
            get { return GetValueDouble("LengthInInches"); }
        }
    }

    public partial class PPLAnchor
    {
        /// <summary>True for another anchor set to merge that stands at the same place.</summary>
        public bool MergedWithAnchor(PPLAnchor pOther)
        {
            if (pOther == null || pOther == this) return false;
            if (!GetValueBoolean("MergeAnchors") || !pOther.GetValueBoolean("MergeAnchors")) return false;
            return Math.Abs(GetValueDouble("CoordinateX") - pOther.GetValueDouble("CoordinateX")) < 1.0
                && Math.Abs(GetRealWorldCoordinateA() - pOther.GetRealWorldCoordinateA()) < 0.01;
        }
    }

    public partial class PPLNotes
    {
        /// <summary>Writes the note's contents into the report paragraph, contents in RTF as their text.</summary>
        public void ToMigradoc(Paragraph pParagraph)
        {
            string lTitle = DisplayedName(DISPLAY_NAME_MODE.RAW);
            pParagraph.AddFormattedText(lTitle + "\n").Bold = true;
            string lContents = GetValueString("Contents");
            if (lContents.StartsWith(@"{\rtf"))
                using (System.Windows.Forms.RichTextBox lBox = new System.Windows.Forms.RichTextBox { Rtf = lContents }) lContents = lBox.Text;
            pParagraph.AddText(lContents);
        }
    }

    public abstract partial class PPLPole
    {
        /// <summary>The pole's photos: the image files its linked URIs name.</summary>
        public class PoleImageSet
        {
            public class PoleImage
            {
                public string cImagePath;
            }

            public List<PoleImage> cImages = new List<PoleImage>();
        }

        public PoleImageSet cImages
        {
            get
            {
                PoleImageSet lSet = new PoleImageSet();
                string[] lImageTypes = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
                foreach (PPLLinkedURI lLink in Children.OfType<PPLLinkedURI>())
                {
                    string lPath = lLink.GetValueString("URI");
                    if (lImageTypes.Contains(Path.GetExtension(lPath).ToLowerInvariant()))
                        lSet.cImages.Add(new PoleImageSet.PoleImage { cImagePath = lPath });
                }
                return lSet;
            }
        }
    }
}
