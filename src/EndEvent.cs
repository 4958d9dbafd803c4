/*
 * A serializable UnityEvent that carries a GameObject, so handlers can be assigned in the
 * Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class EndEvent : UnityEvent<GameObject> { }
