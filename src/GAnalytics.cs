using UnityEngine;

/// <summary>
/// All hooks are empty; the component has no effect.
/// </summary>
public class GAnalytics : MonoBehaviour
{
		private void Awake()
		{
		}

		// Use this for initialization
		void Start () {
		}

        void Update () {
            
        }
}
