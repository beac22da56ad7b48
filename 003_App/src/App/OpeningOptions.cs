/*
 * Holds the values gathered by the dialog for one opening as plain fields behind get and set
 * methods, with no checks on what is set. OpeningCommand reads it to size and place the void. The
 * level-elevation flag chooses both how deep the void is and where its origin lies, and the
 * maximum width caps that depth. ToSummary flattens most of the fields into one delimited string.
 */
using System;
using App.Strings;

namespace App
{
	internal sealed class OpeningOptions
	{
		private ItemState mode;

		private double width = 900.0;

		private double height = 2100.0;

		private double elevationOffset;

		private double sillHeight = 450.0;

		/// <summary>
		/// Used as the upper bound on the void depth when level elevation is off, after conversion
		/// through FamilyBuilder.ToInternalUnits.
		/// </summary>
		private double maxWidth = 120.0;

		/// <summary>
		/// Defaults to true, so unless the dialog clears it the void is placed on the wall's
		/// location line and sized from the wall width plus a fixed margin.
		/// </summary>
		private bool useLevelElevation = true;

		private bool centerOnWall;

		private double depth = 10.0;

		private string postMaterial = StringDecoder.Text0();

		private string headMaterial = StringDecoder.Text0();

		private string sillMaterial = StringDecoder.Text0();

		private string revealMaterial = StringDecoder.Text0();

		private bool flipSide;

		private int instanceCount = 1;

		private ItemKind profile;

		internal ItemKind GetProfile()
		{
			return profile;
		}

		internal void SetProfile(ItemKind value)
		{
			profile = value;
		}

		internal ItemState GetMode()
		{
			return mode;
		}

		internal void SetMode(ItemState value)
		{
			mode = value;
		}

		internal double GetWidth()
		{
			return width;
		}

		internal void SetWidth(double value)
		{
			width = value;
		}

		internal double GetHeight()
		{
			return height;
		}

		internal void SetHeight(double value)
		{
			height = value;
		}

		internal double GetElevationOffset()
		{
			return elevationOffset;
		}

		internal void SetElevationOffset(double value)
		{
			elevationOffset = value;
		}

		internal double GetSillHeight()
		{
			return sillHeight;
		}

		internal void SetSillHeight(double value)
		{
			sillHeight = value;
		}

		internal double GetMaxWidth()
		{
			return maxWidth;
		}

		internal void SetMaxWidth(double value)
		{
			maxWidth = value;
		}

		internal bool GetUseLevelElevation()
		{
			return useLevelElevation;
		}

		internal void SetUseLevelElevation(bool value)
		{
			useLevelElevation = value;
		}

		internal bool GetCenterOnWall()
		{
			return centerOnWall;
		}

		internal void SetCenterOnWall(bool value)
		{
			centerOnWall = value;
		}

		internal double GetDepth()
		{
			return depth;
		}

		internal void SetDepth(double value)
		{
			depth = value;
		}

		internal string GetPostMaterial()
		{
			return postMaterial;
		}

		internal void SetPostMaterial(string value)
		{
			postMaterial = value;
		}

		internal string GetHeadMaterial()
		{
			return headMaterial;
		}

		internal void SetHeadMaterial(string value)
		{
			headMaterial = value;
		}

		internal string GetSillMaterial()
		{
			return sillMaterial;
		}

		internal void SetSillMaterial(string value)
		{
			sillMaterial = value;
		}

		internal string GetRevealMaterial()
		{
			return revealMaterial;
		}

		internal void SetRevealMaterial(string value)
		{
			revealMaterial = value;
		}

		internal bool GetFlipSide()
		{
			return flipSide;
		}

		internal void SetFlipSide(bool value)
		{
			flipSide = value;
		}

		internal int GetInstanceCount()
		{
			return instanceCount;
		}

		internal void SetInstanceCount(int value)
		{
			instanceCount = value;
		}

		/// <summary>
		/// Doubles pass through Math.Round, whose default midpoint rule rounds to even, so 900.5
		/// gives 900 and 901.5 gives 902. Booleans become 1 or 0. Elevation offset, flip side,
		/// instance count and profile are left out, so two options that differ only in those
		/// produce the same string.
		/// </summary>
		internal string ToSummary()
		{
			return $"{GetMode()}" + StringDecoder.Text139() + $"{Math.Round(GetWidth())}" + StringDecoder.Text139() + $"{Math.Round(GetHeight())}" + StringDecoder.Text139() + $"{Math.Round(GetSillHeight())}" + StringDecoder.Text139() + $"{Math.Round(GetMaxWidth())}" + StringDecoder.Text139() + $"{((GetUseLevelElevation() ? 1 : 0))}" + StringDecoder.Text139() + $"{((GetCenterOnWall() ? 1 : 0))}" + StringDecoder.Text139() + $"{Math.Round(GetDepth())}" + StringDecoder.Text139() + $"{GetPostMaterial()}" + StringDecoder.Text139() + $"{GetHeadMaterial()}" + StringDecoder.Text139() + $"{GetSillMaterial()}" + StringDecoder.Text139() + $"{GetRevealMaterial()}";
		}
	}
}
