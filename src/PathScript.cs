using UnityEngine;
using System.Collections.Generic;

public class PathScript : MonoBehaviour {

	private List<Transform> path;
	private Color rayColor = Color.white;

	/// <summary>
	/// Draws only in the editor while this object is selected.
	/// </summary>
	void OnDrawGizmosSelected() {

		Gizmos.color = rayColor;

		//Grabs all the Transforms that the Path Holder Object has as children
		Transform[] tempPath = transform.GetComponentsInChildren <Transform> ();
		path = new List<Transform>();

		//Does a check to see if any of the children are equal to the path holder
		//meaning the path holder also has a Transform as a component
		foreach ( Transform point in tempPath ) {
			// GetComponentsInChildren includes the holder's own Transform, which must not become a
			// path point.
			if ( point != transform )
				path.Add( point );
		}

		// Points join in hierarchy order, and the path is left open. The first point gets no
		// sphere.
		for ( int i = 0; i < path.Count; i ++ ) {

			Vector3 point = path[i].position;

			//if the point isn't the first point in the list we do this
			if ( i > 0 ) {
				//sets the previous points origin
				Vector3 previous = path[i-1].position;

				//draws the line
				Gizmos.DrawLine( previous, point );
				Gizmos.DrawWireSphere( point, 0.3f );
			}
		}

	}

}
