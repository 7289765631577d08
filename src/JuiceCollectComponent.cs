/*
 * Moves a particle effect from StartPos to TargetPos with a looping wobble on top, then stops
 * emitting and deactivates once its particles die out; set the properties before calling Activate.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class JuiceCollectComponent : MonoBehaviour {
	private const float SineAmplitude = 3f;
	private const float SineFrecuency = 3f;
	
	private ParticleSystem _particleSystem;
    public Vector3 StartPos {
        get;
        set;
    }

    public Vector3 TargetPos {
        get;
        set;
    }

    public float Duration {
        get;
        set;
    }

    public float Scale {
        get;
        set;
    }
	
	public void Awake() {
		_particleSystem = GetComponent<ParticleSystem>();
	}
	
	public void Activate() {
		transform.position = StartPos; 
		transform.DOMove(TargetPos, Duration)
			.SetEase(Ease.OutSine)
            .OnComplete(OnMoveComplete);
		
		// Swaps the travel delta's components: start (0,0) and target (0,4) give (1,0), a 3-unit
		// sideways wobble.
		Vector2 direction = new Vector2(TargetPos.y - StartPos.y, TargetPos.x - StartPos.x).normalized;
		
		transform.DOBlendableLocalMoveBy(direction * SineAmplitude, Duration / SineFrecuency)
			.SetEase(Ease.InOutSine)
			.SetLoops(-1, LoopType.Yoyo)
			.SetDelay(Random.Range(0f, Duration / SineFrecuency));
		_particleSystem.startSize = Scale;
        _particleSystem.Play();
	}
    private void OnMoveComplete()
    {
        _particleSystem.Stop();
	    // The wobble tween loops forever (-1), so it must be killed here or it would keep moving
	    // the object.
	    transform.DOKill();
	    StartCoroutine(WaitForParticles());
    }

    private IEnumerator WaitForParticles()
    {
        // Deactivation waits until every live particle has faded.
        while (_particleSystem.particleCount > 0)
        {
            yield return new WaitForEndOfFrame();
        }
	
        gameObject.SetActive(false);
    }
}
