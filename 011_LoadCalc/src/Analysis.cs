/*
 * Holds one pole's analysis record: its identifiers, location, dimensions, utilization, and the
 * collected bays, spans, equipment and guys. SaveChildren writes the four collections as named
 * blocks. RestoreChildren reads them back in the same order: Bays, Spans, Equipment, Guys. SetLOL
 * pushes one value into every distance-bearing pair and equipment item. The nested helper builds
 * and parses a four-part comma-joined wood pole key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LoadCalc
{
  public class Analysis : Serializer
  {
    /// <summary>
    /// Keyed by each pair's BayKey when restored, so two bays with the same key make the restore
    /// throw.
    /// </summary>
    public Dictionary<string, DistanceBearingPair> Bays = new Dictionary<string, DistanceBearingPair>();
    public List<CollectedSpan> Spans = new List<CollectedSpan>();
    public List<CollectedEquipment> Equipment = new List<CollectedEquipment>();
    public List<CollectedGuy> Guys = new List<CollectedGuy>();

    public Analysis()
    {
      ProjectID = string.Empty;
      this.PoniID = Guid.Empty;
      this.SchemaID = Guid.Empty;
      this.EnvironmentKey = string.Empty;
      this.PoleKey = string.Empty;
      Aux = string.Empty;
      PoleID = string.Empty;

      Latitude = 0D;
      Longitude = 0D;
      Elevation = 0D;
    }               


    public string ProjectID { get; set; }
    public Guid PoniID { get; set; }
    public Guid SchemaID { get; set; }
    public string EnvironmentKey { get; set; }
    public string PoleKey { get; set; }
    public string Aux { get; set; }
    public string PoleID { get; set; }

    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Elevation { get; set; }

    public double GroundlineCircumferenceIn { get; set; }
    public double LengthAboveGroundlineIn { get; set; }
    /// <summary>
    /// Length is stored in inches. For example, 40 ft becomes 480 in.
    /// </summary>
    public void SetLengthAboveGroundlineFt(double pFeet)
    {
      this.LengthAboveGroundlineIn = pFeet * 12;
    }
    public double GetLengthAboveGroundlineFt()
    {
      // Rounds to three decimals, so 485 in gives 40.41666… and returns 40.417.
      return Math.Round(this.LengthAboveGroundlineIn / 12, 3);
    }
    public double GroundlineCapacityUtilization { get; set; }

    public double WorstWindAngleDegrees { get; set; }

    public string GuyStatus { get; set; }
    public enum GUY_ADEQUACY { NOT_APPLICABLE, GUYS_ADEQUATE, GUYS_INADEQUATE };
    /// <summary>
    /// GuyStatus must be non-null here, since the constructor leaves it unset. A status containing
    /// "NOT" in any case wins even when utilization is high. Otherwise 1.0 or more is inadequate:
    /// 0.95 gives GUYS_ADEQUATE and 1.0 gives GUYS_INADEQUATE.
    /// </summary>
    public GUY_ADEQUACY GetGuysAdequacy()
    {
      if (GuyStatus.ToUpper().Contains("NOT"))
        return GUY_ADEQUACY.NOT_APPLICABLE;
      if (this.GroundlineCapacityUtilization >= 1)
        return GUY_ADEQUACY.GUYS_INADEQUATE;
      return GUY_ADEQUACY.GUYS_ADEQUATE;
    }

    /// <summary>
    /// Sets the same value on bays, on every pair inside each span, on equipment and on each guy's
    /// pair.
    /// </summary>
    public void SetLOL(double pLOL)
    {
      foreach (KeyValuePair<string, DistanceBearingPair> pair in this.Bays)
        pair.Value.SetLOL(pLOL);
      foreach (CollectedSpan span in this.Spans)
      {
        foreach (DistanceBearingPair pair in span.DistancesAndBearings)
          pair.SetLOL(pLOL);
      }
      foreach (CollectedEquipment equipment in this.Equipment)
      {
        equipment.SetLOL(pLOL);
      }
      foreach (CollectedGuy guy in this.Guys)
      {
        guy.DistanceAndBearing.SetLOL(pLOL);
      }
    }

    /// <summary>
    /// With no bays this returns 100. Otherwise the maximum starts at 1, so bays all shorter than 1
    /// ft still return 1.
    /// </summary>
    public double MaxBayLength()
    {
      if (Bays.Count == 0)
        return 100;
      double maximumLength = 1;
      foreach (KeyValuePair<string, DistanceBearingPair> kvp in Bays)
      {
        if (kvp.Value.DistanceFt > maximumLength)
          maximumLength = kvp.Value.DistanceFt;
      }
      return maximumLength;
    }

    public class WoodPoleKeyHelper
    {
      public WoodPoleKeyHelper()
      {
        this.StandardsBody = STANDARDS_BODY.ANSI;
      }

      public enum STANDARDS_BODY { ANSI, CSA };
      public STANDARDS_BODY StandardsBody { get; set; }
      public string Length { get; set; }
      public string Class { get; set; }
      public string Species { get; set; }

      /// <summary>
      /// The match is exact and case-sensitive against the enum names, so "ansi" throws.
      /// </summary>
      public void ParseStandardsBody(string pStandard)
      {
        // throw on invalid standard.
        if (pStandard == STANDARDS_BODY.ANSI.ToString())
          this.StandardsBody = STANDARDS_BODY.ANSI;
        else if (pStandard == STANDARDS_BODY.CSA.ToString())
          this.StandardsBody = STANDARDS_BODY.CSA;
        else
          throw new ArgumentException("Bad standards body " + pStandard);
      }

      public string GetWoodPoleKey()
      {
        // The enum concatenates as its name. ANSI, "40", "3", "SOUTHERN PINE" gives
        // "ANSI,40,3,SOUTHERN PINE".
        string key = this.StandardsBody + "," + this.Length + "," + this.Class + "," + this.Species;
        return key;
      }

      /// <summary>
      /// When throwing is off, a failed parse falls back to the fixed defaults below instead of
      /// keeping earlier values.
      /// </summary>
      public void ParseWoodPoleKey(string pKey, bool pThrowOnError = true)
      {
        bool passed = TryParseWoodPoleKey(pKey);
        if(!passed)
        {             
          if(pThrowOnError)
            throw new ArgumentException("Key is incomplete");
          else
          {
            StandardsBody = WoodPoleKeyHelper.STANDARDS_BODY.ANSI;
            this.Length = "25";
            this.Class = "5";
            this.Species = "SOUTHERN PINE";
          }
        }
      }

      /// <summary>
      /// A null key throws inside the try and returns false. A species containing a comma yields
      /// five items and also fails. Length and Class are taken as text without checks.
      /// </summary>
      public bool TryParseWoodPoleKey(string pKey)
      {
        bool parsed;
        try
        {
          string[] items = pKey.Split(',');
          if (items.Length != 4)
          {
            return false;
          }
          // Runs before any property is assigned, so a bad standards body leaves Length, Class and
          // Species untouched.
          ParseStandardsBody(items[0]);
          Length = items[1];
          Class = items[2];
          Species = items[3];

          parsed = true;
        }
        catch
        {
          parsed = false;
        }
        return parsed;
      }

    }



    /// <summary>
    /// Each block records its item count, which RestoreChildren uses to know how many children to
    /// read.
    /// </summary>
    public override void SaveChildren(SerializationWriter pWriter)
    {
      pWriter.StartBlock("Bays");
      pWriter.SetAttr("Count", Bays.Count.ToString());
      foreach (KeyValuePair<string, DistanceBearingPair> pair in this.Bays)
        pair.Value.Save(pWriter);
      pWriter.EndBlock();

      pWriter.StartBlock("Spans");
      pWriter.SetAttr("Count", Spans.Count.ToString());
      foreach (CollectedSpan span in this.Spans)
        span.Save(pWriter);
      pWriter.EndBlock();

      pWriter.StartBlock("Equipment");
      pWriter.SetAttr("Count", Equipment.Count.ToString());
      foreach (CollectedEquipment equipment in this.Equipment)
        equipment.Save(pWriter);
      pWriter.EndBlock();

      pWriter.StartBlock("Guys");
      pWriter.SetAttr("Count", Guys.Count.ToString());
      foreach (CollectedGuy guy in this.Guys)
        guy.Save(pWriter);
      pWriter.EndBlock();
    }

    public override void RestoreChildren(SerializationReader pReader)
    {
      // Reads forward past anything else until the reader sits on the start of the Bays block,
      // then takes its Count.
      while ((pReader.State != SerializationReader.ReaderState.BlockStart) || (pReader.BlockName != "Bays"))
        pReader.Read();
      int count = pReader.GetAttrInt("Count");
      // Clearing first means a restore replaces the collection rather than appending to it.
      Bays.Clear();
      for (int i = 0; i < count; ++i)
      {
        // Built with zeros and then filled by Restore, so its BayKey is known only after Restore
        // runs.
        DistanceBearingPair dbp = new DistanceBearingPair(0, 0);
        dbp.Restore(pReader);
        this.Bays.Add(dbp.BayKey, dbp);
      }

      // Each later block is located the same way, so the order in the stream must match
      // SaveChildren.
      while ((pReader.State != SerializationReader.ReaderState.BlockStart) || (pReader.BlockName != "Spans"))
        pReader.Read();
      count = pReader.GetAttrInt("Count");
      Spans.Clear();
      for(int i=0;i<count;i++)
      {
        CollectedSpan span = new CollectedSpan();
        span.Restore(pReader);
        this.Spans.Add(span);
      }

      while ((pReader.State != SerializationReader.ReaderState.BlockStart) || (pReader.BlockName != "Equipment"))
        pReader.Read();
      count = pReader.GetAttrInt("Count");
      Equipment.Clear();
      for (int i = 0; i < count; ++i)
      {
        CollectedEquipment e = new CollectedEquipment();
        e.Restore(pReader);
        this.Equipment.Add(e);
      }

      // Guys is the last block read, and its count drives the final loop.
      while ((pReader.State != SerializationReader.ReaderState.BlockStart) || (pReader.BlockName != "Guys"))
        pReader.Read();
      count = pReader.GetAttrInt("Count");
      Guys.Clear();
      for (int i = 0; i < count; ++i)
      {
        CollectedGuy g = new CollectedGuy();
        g.Restore(pReader);
        this.Guys.Add(g);
      }
    }

  }
}
