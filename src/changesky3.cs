/*
 * Cycles skybox and light on a 51-second timer: the night material at intensity 0.5 up to 30 s,
 * then day at 0.65 until 50 s, after which the day look holds until the reset.
 */
using System;
using UnityEngine;

[Serializable]
public class changesky3 : MonoBehaviour
{
	public Material nightsky;
	public Material daysky;
	public float Timer;
	public Light lgt;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		this.Timer += Time.deltaTime;
		if (this.Timer > 0) {
			if (this.Timer < 30) {
				RenderSettings.skybox = this.nightsky;
				this.lgt.light.intensity = 0.5f;
			}
		}
		if (this.Timer > 30) {
			if (this.Timer < 50) {
				RenderSettings.skybox = daysky;
				this.lgt.light.intensity = 0.65f;
			}
		}
		if (this.Timer > 51) {
			this.Timer = 0f;
		}
	}
}
