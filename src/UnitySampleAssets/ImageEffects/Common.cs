/*
 * Enums naming options for image effects such as bloom, lens flares, sun shafts, depth of field,
 * anti-aliasing and colour correction.
 */
using System;
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic = 0,
		Complex = 1,
	}
	
	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}
	
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}
	
	public enum LensflareStyle34
	{
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
	
	public enum SunShaftsResolution
	{
		Low = 0,
		Normal = 1,
		High = 2,
	}
	
	public enum ShaftsScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}
	
	/// <summary>
	/// Starts at 1, so the default value 0 is not a named member.
	/// </summary>
	public enum Dof34QualitySetting {
		OnlyBackground = 1,
		BackgroundAndForeground = 2,		
	}
	
	/// <summary>
	/// Values run from 2 to 4 rather than from zero.
	/// </summary>
	public enum DofResolution {
		High =   2,
		Medium = 3,
		Low =    4,
	}
	
	public enum DofBlurriness {
		Low =     1,
		High =    2,
		VeryHigh= 4,
	}
	
	/// <summary>
	/// As flags, BackgroundAndForeground equals Background combined with Foreground.
	/// </summary>
	[Flags] public enum BokehDestination {
		Background = 1,
		Foreground = 2, 
		BackgroundAndForeground = 3,
		
	}	
	
	
	public enum AAMode {
		FXAA2 = 0,
		FXAA3Console = 1,
		FXAA1PresetA = 2,
		FXAA1PresetB = 3,
		NFAA = 4,
		SSAA = 5,
		DLAA = 6,
	}
	
	public enum ColorCorrectionMode {
		Simple = 0,
		Advanced = 1,
	}
	
}
