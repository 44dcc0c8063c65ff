/*
 * Drives the weather and a day/night cycle. Each frame it chooses the indoor or outdoor rain loop
 * from the camera number or playerinside. In clear weather it applies the day skybox with its
 * _Blend value and, from the hour in time, holds the lighting at fixed day or night values. Up
 * arrow starts the day coroutine, which adds 0.1 to time every 0.1 seconds and ramps light, flare,
 * blend and ambient colour in the morning and evening bands; down arrow stops it. The static snow
 * and rain flags switch the skybox and particle emitters.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class TagNacht2 : MonoBehaviour
{
	public Material skyboxMaterial;
	public GameObject[] cams;
	public float time = 1f;
	public bool test = false;
	public float blend;
	public Color color = Color.white;
	public LensFlare lens;
	[NonSerialized]
	public static bool snow = false;
	public Material skysnow;
	public GameObject flocken;
	public bool onetime;
	public bool onetime2;
	[NonSerialized]
	public static bool rain = false;
	public Material skyrain;
	public GameObject drops;
	public GameObject sound;
	public AudioClip rainout;
	public AudioClip rainin;
	[NonSerialized]
	public static bool playerinside = false;
	
	//Standardfunktion des Scrips//	
	public virtual void Start ()
	{
		light.intensity = 0.1f;
		lens.brightness = 0;
	}
	//ENDE//
	
	//Standardfunktion des Scrips//	
	public virtual void Update ()
	{
		if (Kameras.nummer == 1 || Kameras.nummer == 7 || playerinside) {
			sound.audio.clip = rainin;
			if (!sound.audio.isPlaying)	
				sound.audio.Play();
		} else {
			sound.audio.clip = rainout;
			if (!sound.audio.isPlaying) 
				sound.audio.Play();
		}
		if(!snow && !rain){
			RenderSettings.skybox = skyboxMaterial;
			skyboxMaterial.SetFloat("_Blend",blend);
			
			if (Input.GetKeyUp(KeyCode.UpArrow) && !test) {
				test = true;
				StartCoroutine_Auto(day ());
			}
			
			if (Input.GetKeyUp(KeyCode.DownArrow))
				test = false;
			
			// Wraps the hour back to 0; from 0 it takes about 231 steps of 0.1, roughly 23 seconds
			// of the coroutine, to pass 23.
			if (time >23)
				time = 0;
			
			// Between hours 12 and 18 the scene is held at full day: blend 0 and a grey ambient of
			// 0.345.
			if (time >12 && time <18) //Tag
			{
				light.intensity = 0.5f;
				blend = 0;
				color.r =0.345f;
				RenderSettings.ambientLight = color;
				color.g =0.345f;
				RenderSettings.ambientLight = color;
				color.b =0.345f;
				RenderSettings.ambientLight = color;
			}
			// Before hour 5 it is held at night: blend 1, dim light and a near-black ambient of
			// 0.0392.
			if (time <5 || time ==0)//Nacht
			{
				light.intensity = 0.05f;
				lens.brightness = 0;
				blend = 1;
				color =light.color;
				color.g = 1;
				light.color = color;
				color.b =1;
				light.color = color;
				color.r = 0.0392f;
				RenderSettings.ambientLight = color;
				color.g = 0.0392f;
				RenderSettings.ambientLight = color;
				color.b = 0.0392f;
				RenderSettings.ambientLight = color;
			}
		}
		// onetime and onetime2 make the snow and rain setup run once per switch-on; the blocks
		// below clear them and stop the emitters when the flag goes false.
		if (snow && !onetime) {
			onetime = true;
			snoww ();
		}
		
		if (rain && !onetime2) {
			onetime2 = true;
			rainn ();
			sound.audio.Play();
		}
		
		if (!rain) {
			sound.audio.Stop();
			((ParticleEmitter)drops.GetComponent(typeof(ParticleEmitter))).emit = false;
			onetime2 = false;
		}
		if (!snow) {
			((ParticleEmitter)flocken.GetComponent(typeof(ParticleEmitter))).emit = false;
			onetime = false;
		}
	}
	
	public virtual void snoww ()
	{
		RenderSettings.skybox= skysnow;
		((ParticleEmitter)flocken.GetComponent(typeof(ParticleEmitter))).emit = true;
	}
	
	public virtual void rainn ()
	{
		RenderSettings.skybox = skyrain;
		((ParticleEmitter)drops.GetComponent(typeof(ParticleEmitter))).emit = true;
	}
	
	public virtual IEnumerator day ()
	{
		while (test) 
		{
			Color color;
			time += 0.1f;
			//Tag
			if (time >5 && time <12) 
			{
				///Lenflare, Licht und Schattenstärke///
				light.intensity = light.intensity + 0.0065f;
				// Across the 5-to-12 band time takes about 70 steps, so flare brightness rises and
				// blend falls by about 70 × 0.014 = 0.98, taking blend from night (1) toward day
				// (0).
				lens.brightness = lens.brightness + 0.014f;
				blend -= 0.014f;
				
				///AmbientLight-Farbe///
				color =RenderSettings.ambientLight;
				color.r = RenderSettings.ambientLight.r +0.004f;
				RenderSettings.ambientLight = color;
				color =RenderSettings.ambientLight;
				color.g = RenderSettings.ambientLight.g +0.004f;
				RenderSettings.ambientLight = color;
				color =RenderSettings.ambientLight;
				color.b = RenderSettings.ambientLight.b +0.004f;
				RenderSettings.ambientLight = color;
				
				///AmbientLight-Farbe///
				if (time >7)
					if (light.color.g <1) {
						// After hour 7 the light's green and blue rise each step until green
						// reaches 1.
						color =light.color;
						color.g = light.color.g +0.0055f;
						light.color = color;
						color =light.color;
						color.b = light.color.b +0.01325f;
						light.color = color;
					}
			}
			//Nacht
			if (time >18) {
				light.intensity = light.intensity - 0.0085f;
				lens.brightness = lens.brightness - 0.02f;
				// From 18 to 23 there are about 50 steps, so blend climbs by about 50 × 0.02 =
				// 1.0, back to night.
				blend += 0.02f;
				
				color =RenderSettings.ambientLight;
				color.r = RenderSettings.ambientLight.r -0.006f;
				RenderSettings.ambientLight = color;
				color =RenderSettings.ambientLight;
				color.g = RenderSettings.ambientLight.g -0.006f;
				RenderSettings.ambientLight = color;
				color =RenderSettings.ambientLight;
				color.b = RenderSettings.ambientLight.b -0.006f;
				RenderSettings.ambientLight = color;
				
				if (light.color.g > 0.78f) {
					color =light.color;
					color.g = light.color.g -0.011f;
					light.color = color;
					color =light.color;
					color.b = light.color.b -0.0265f;
					light.color = color;
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
