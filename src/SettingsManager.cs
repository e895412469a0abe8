/*
 * Holds display, input and audio settings and applies them to the scene. Each Set method updates
 * its field and writes it to GameMemory, with string.Empty in place of a game ID, only when
 * _setNewValue is true. It then pushes the value to the main camera's OrbitCamera, the terrains,
 * the water or the WorldManager when those exist. Start reloads the stored values through the same
 * setters with _setNewValue false, so loading changes the scene without rewriting storage.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Water;

public class SettingsManager : MonoBehaviour {
	public string GraphicsQuality = "Low"; //Low, Medium, High
	public float DrawDistance = 500f; //from 0 - 1 = 50 - 2050 distanc
	public float AimSensitivity = 1f;
	public string GrassDensity = "Low"; //None, Low, Medium, High
	public float AmbienceVolume = 0.75f;
	public float SecondaryAmbienceVolume = 0.75f;
	public float SFXVolume = 0.75f;
	public string FogSetting = "Off";
	public string WaterSetting = "Low";
	public string ParticlesSetting = "On";

	void Start () {
		ApplySettings ();
	}

	void ApplySettings () {
		SetMouseSensitivity (GameMemory.GetFloat (string.Empty, "AimSensitivity"), false);
		SetDrawDistance (GameMemory.GetFloat (string.Empty, "DrawDistance"), false);
		SetGraphicsQuality (GameMemory.GetString (string.Empty, "GraphicsSetting"), false);
		SetGrassDensity (GameMemory.GetString (string.Empty, "GrassDensity"), false);
		SetAmbienceVolume (GameMemory.GetFloat (string.Empty, "AmbienceVolume"), false);
		SetSFXVolume (GameMemory.GetFloat (string.Empty, "SFXVolume"), false);
		SetFogSetting (GameMemory.GetString (string.Empty, "FogSetting"), false);
		SetWaterSetting (GameMemory.GetString (string.Empty, "WaterSetting"), false);
		SetWaterSetting (GameMemory.GetString (string.Empty, "WaterSetting"), false);
		// Particles have no setter here; the value stored under the key ParticleSetting only lands
		// in the field.
		ParticlesSetting = GameMemory.GetString (string.Empty, "ParticleSetting");
	}
	
	/// <summary>
	/// Camera.main must exist; the OrbitCamera check only skips the update when the camera lacks
	/// that component.
	/// </summary>
	public void SetGraphicsQuality (string _quality, bool _setNewValue = true) {
		GraphicsQuality = _quality;
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "GraphicsSetting", GraphicsQuality);
		}
		
		//Update graphics
		if (Camera.main.GetComponent<OrbitCamera> () != null) {
			Camera.main.GetComponent<OrbitCamera> ().SetQuality (_quality);

			// Only "High" enables antialiasing, sun shafts and bloom; any other string, including
			// one that is not recognised, turns them off.
			if (GraphicsQuality == "High") {
				Camera.main.GetComponent<Antialiasing> ().enabled = true;
				Camera.main.GetComponent<SunShafts> ().enabled = true;
				Camera.main.GetComponent<BloomOptimized> ().enabled = true;
			} else {
				Camera.main.GetComponent<Antialiasing> ().enabled = false;
				Camera.main.GetComponent<SunShafts> ().enabled = false;
				Camera.main.GetComponent<BloomOptimized> ().enabled = false;
			}
		}
	}
	
	public void SetMouseSensitivity (float _sensitivity, bool _setNewValue = true) {
		AimSensitivity = _sensitivity;
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "AimSensitivity", AimSensitivity);
		}
		
		//Update mouse sensitivity
		if (Camera.main.GetComponent<OrbitCamera> () != null) {
			Camera.main.GetComponent<OrbitCamera> ().SetSensitivity (AimSensitivity);
		}
	}
	
	/// <summary>
	/// For example, a slider value of 0.5 reaches the camera as 0.5 * 2000 + 50 = 1050, while the
	/// field and storage keep the raw 0.5.
	/// </summary>
	public void SetDrawDistance (float _distance, bool _setNewValue = true) {
		DrawDistance = _distance;
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "DrawDistance", DrawDistance);
		}
		
		//Update draw distance
		if (Camera.main.GetComponent<OrbitCamera> () != null) {
			// DrawDistance is a 0..1 slider mapped to 50..2050.
			Camera.main.GetComponent<OrbitCamera> ().SetDrawDistance ((DrawDistance * 2000f) + 50f);
		}
	}
	
	/// <summary>
	/// Low, Medium and High map to detail densities of 0.1, 0.5 and 0.99; any other string, "None"
	/// included, leaves the density at 0.
	/// </summary>
	public void SetGrassDensity (string _density, bool _setNewValue = true) {
		float density = 0f;
		if (_density == "Low") {
			density = 0.1f;
		} else if (_density == "Medium") {
			density = 0.5f;
		} else if (_density == "High") {
			density = 0.99f;
		}
		
		GrassDensity = _density;
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "GrassDensity", GrassDensity);
		}
		
		// At 0 the terrains stop drawing trees and foliage altogether rather than thinning the
		// details, and the earlier detailObjectDensity stays as it was.
		if (density > 0f) {
			foreach (Terrain terr in Terrain.activeTerrains) {
				terr.drawTreesAndFoliage = true;
				terr.detailObjectDensity = density;
			}
		} else {
			foreach (Terrain terr in Terrain.activeTerrains) {
				terr.drawTreesAndFoliage = false;
			}
		}
	}
	
	/// <summary>
	/// This and the other volume setters store the value unclamped and call ResetSounds only when a
	/// _WorldManager object exists; otherwise the change just stays in the field and storage.
	/// </summary>
	public void SetAmbienceVolume (float _vol, bool _setNewValue = true) {
		AmbienceVolume = _vol;
		
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "AmbienceVolume", AmbienceVolume);
		}
		
		if (GameObject.Find ("_WorldManager") != null) {
			GameObject.Find ("_WorldManager").GetComponent<WorldManager> ().ResetSounds ();
		}
	}

	public void SetSecondaryAmbienceVolume (float _vol, bool _setNewValue = true) {
		SecondaryAmbienceVolume = _vol;
		
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "SecondaryAmbienceVolume", SecondaryAmbienceVolume);
		}
		
		if (GameObject.Find ("_WorldManager") != null) {
			GameObject.Find ("_WorldManager").GetComponent<WorldManager> ().ResetSounds ();
		}
	}
	
	public void SetSFXVolume (float _vol, bool _setNewValue = true) {
		SFXVolume = _vol;
		
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "SFXVolume", SFXVolume);
		}
		
		if (GameObject.Find ("_WorldManager") != null) {
			GameObject.Find ("_WorldManager").GetComponent<WorldManager> ().ResetSounds ();
		}
	}
	
	public void SetFogSetting (string _setting, bool _setNewValue = true) {
		FogSetting = _setting;
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "FogSetting", FogSetting);
		}
		
		//Update fog
		if (Camera.main.GetComponent<OrbitCamera> () != null) {
			// Only "On" enables fog. RenderSettings.fog is global, yet it is changed only when the
			// main camera carries an OrbitCamera.
			if (FogSetting == "On") {
				RenderSettings.fog = true;
			} else {
				RenderSettings.fog = false;
			}
		}
	}
	
	public void SetWaterSetting (string _setting, bool _setNewValue = true) {
		WaterSetting = _setting;
		
		if (_setNewValue == true) {
			GameMemory.Set (string.Empty, "WaterSetting", WaterSetting);
		}
		
		// FindWithTag returns a single object, so only one Water-tagged object is switched: "Low"
		// selects Simple mode and any other value selects Refractive.
		if (GameObject.FindWithTag ("Water") != null) {
			if (WaterSetting == "Low") {
				GameObject.FindWithTag ("Water").GetComponent<Water> ().waterMode = Water.WaterMode.Simple;
			} else {
				GameObject.FindWithTag ("Water").GetComponent<Water> ().waterMode = Water.WaterMode.Refractive;
			}
		}
	}
}
