/*
 * Highlights one of ten number bubbles: each frame, an object named num1roll to num10roll is drawn
 * fully opaque when gLearnId equals its number and at half alpha otherwise. Objects with any other
 * name are left as they are.
 */
using UnityEngine;

public class CS_numberBubbles1 : MonoBehaviour {

    SpriteRenderer sr;

    void Start () {
        sr = GetComponent<SpriteRenderer>();
    }
	
	void Update () {
        // The name is matched exactly against each literal, so renaming a bubble in the scene
        // stops it from updating.
        string thisGameObjectName = this.name;

        // Only one of these blocks can match a given name, but they are not chained with else, so
        // all ten comparisons run every frame.
        if(thisGameObjectName == "num1roll") {
            if (CS_learnGlobal.gLearnId == 1) {
                // Colour channels range from 0 to 1; white keeps the sprite's own colours, so only
                // alpha changes.
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num2roll") {
            if (CS_learnGlobal.gLearnId == 2) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num3roll") {
            if (CS_learnGlobal.gLearnId == 3) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num4roll") {
            if (CS_learnGlobal.gLearnId == 4) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num5roll") {
            if (CS_learnGlobal.gLearnId == 5) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num6roll") {
            if (CS_learnGlobal.gLearnId == 6) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num7roll") {
            if (CS_learnGlobal.gLearnId == 7) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num8roll") {
            if (CS_learnGlobal.gLearnId == 8) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        if (thisGameObjectName == "num9roll") {
            if (CS_learnGlobal.gLearnId == 9) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
        // For example, with gLearnId 10 this bubble is opaque and num1roll to num9roll sit at
        // alpha 0.5; a gLearnId outside 1 to 10 dims all ten.
        if (thisGameObjectName == "num10roll") {
            if (CS_learnGlobal.gLearnId == 10) {
                sr.color = new Color(1f, 1f, 1f, 1f);
            } else {
                sr.color = new Color(1f, 1f, 1f, .5f);
            }
        }
    }
}
