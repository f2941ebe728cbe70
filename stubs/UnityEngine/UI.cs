// Stand-in for Unity's uGUI components (UnityEngine.UI) and the UnityEvent a Button's onClick is: a plain
// replacement that keeps their values, not the Unity engine. Nothing is drawn.
using System;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;
		public void AddListener(UnityAction call) { calls += call; }
		public void Invoke() { calls?.Invoke(); }
	}
}

namespace UnityEngine.UI
{
	public class CanvasRenderer
	{
		float alpha = 1f;
		public float GetAlpha() => alpha;
		public void SetAlpha(float value) { alpha = value; }
	}

	public abstract class Graphic : Behaviour, ITick
	{
		float fadeFrom, fadeTo, fadeTime = -1f, fadeDuration;
		bool fadeUnscaled;

		public Color color { get; set; } = Color.white;
		/// <summary>
		/// Unity's CanvasRenderer is a separate component on the object, but here each Graphic owns
		/// a plain object, which is replaced at alpha 1 when cloned.
		/// </summary>
		public CanvasRenderer canvasRenderer { get; private set; } = new CanvasRenderer();

		internal override void OnCloned() { canvasRenderer = new CanvasRenderer(); canvasRenderer.SetAlpha(1f); }

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = canvasRenderer.GetAlpha();
			fadeTo = alpha;
			fadeDuration = duration;
			fadeUnscaled = ignoreTimeScale;
			fadeTime = 0f;
			if (duration <= 0f) { canvasRenderer.SetAlpha(alpha); fadeTime = -1f; }
		}

		void ITick.Tick()
		{
			if (fadeTime < 0f) return;
			fadeTime += fadeUnscaled ? Time.unscaledDeltaTime : Time.deltaTime;
			float t = Mathf.Clamp01(fadeTime / fadeDuration);
			canvasRenderer.SetAlpha(Mathf.Lerp(fadeFrom, fadeTo, t));
			if (t >= 1f) fadeTime = -1f;
		}
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		string _text = "";
		public string text { get => _text; set => _text = value ?? ""; }
		public int fontSize { get; set; } = 14;
	}

	public class Image : MaskableGraphic
	{
		float _fill = 1f;
		public Sprite sprite { get; set; }
		public float fillAmount { get => _fill; set => _fill = Mathf.Clamp01(value); }
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
	}

	public class Slider : Selectable
	{
		float _value, _min, _max = 1f;
		public float minValue { get => _min; set { _min = value; this.value = _value; } }
		public float maxValue { get => _max; set { _max = value; this.value = _value; } }
		public float value { get => _value; set => _value = Mathf.Clamp(value, _min, _max); }
	}

	public class Scrollbar : Selectable
	{
		float _value;
		public float value { get => _value; set => _value = Mathf.Clamp01(value); }
	}

	public abstract class LayoutGroup : Behaviour { }

	public class GridLayoutGroup : LayoutGroup
	{
		public int constraintCount { get; set; } = 2;
	}
}
