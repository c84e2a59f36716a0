/*
 * Lets only one part of a compound object glow at a time. On Awake it collects the part on its own
 * object and those on its direct children, and registers itself with each so that their requests
 * come here. switchHighLight tracks the lit part by index, drops a part whose object has been
 * deactivated, and gives the glow to a new caller only when its priority is at least that of the
 * lit part. Parts created later must be added through addHighLightAtRuntime first.
 */
using System.Collections.Generic;
using UnityEngine;

public class U040_HighLightingController : MonoBehaviour
{
    private List<U040_CompoundHighlight> _objectHighlights = new List<U040_CompoundHighlight>();
    /// <summary>
    /// Holds the index in _objectHighlights of the part switched last, or -1 when there is none. It
    /// keeps pointing at a part after that part is switched off, and isOn tells the two cases
    /// apart.
    /// </summary>
    private int _activeIndex = -1;

    void Awake()
    {
        U040_CompoundHighlight root = GetComponent<U040_CompoundHighlight>();
        if (root != null)
        {
            _objectHighlights.Add(root);
            root.registerController(this);
        }

        // Iterating a Transform visits only its immediate children, so grandchildren are not
        // collected.
        foreach (Transform trans in gameObject.transform)
        {
            U040_CompoundHighlight sub = trans.GetComponent<U040_CompoundHighlight>();
            if (sub != null)
            {
                _objectHighlights.Add(sub);
                sub.registerController(this);
            }
        }
    }
    
    public void addHighLightAtRuntime(U040_CompoundHighlight _caller) {
        int callerIndex = getCallerIndex(_caller);
        // A part is added only once, and a repeat request only logs a note.
        if (callerIndex == -1)
        {
            _objectHighlights.Add(_caller);
            _caller.registerController(this);
        }
        else
        {
            print("<@U040_HighLightingController : " + gameObject.name + "> NOTE: could not add highlight at runtime, it was allready added [" + _caller.gameObject.name + "]");
        }
    }
    
    public void reInitAllMaterials()
    {
        for (int i = 0; i < _objectHighlights.Count; i++)
        {
            _objectHighlights[i].getHO().ReinitMaterials();
        }
    }

    public void switchHighLight(U040_CompoundHighlight _caller, bool _isHighlighted)
    {
        int callerIndex = getCallerIndex(_caller);
        if (callerIndex == -1)
        {
            print("<@U040_HighLightingController : " + gameObject.name +
                  "> ERROR: the passed highlight [" + _caller.gameObject.name +
                  "] was not registered? did you add it at runtime? (if so, register first)");
            return;
        }

        // Logs a debug comparison between the active part and the caller.
        if (_activeIndex != -1)
            print("<@U040_HighLightingController> : Instance test " + _objectHighlights[_activeIndex].gameObject.name +
                  " == " + _caller + "?: " + (_objectHighlights[_activeIndex] == _caller) + " : " + _activeIndex);

        // check if no highlight is yet active, or if it is the active one if yes apply new settings
        if (_activeIndex == -1 || _objectHighlights[_activeIndex] == _caller)
        {
            // only act when current state differs
            if (_caller.isOn != _isHighlighted)
            {
                _caller.doHighlight(_isHighlighted, true);
                // This is set even when switching off, and the later isOn check then lets another
                // part take over.
                _activeIndex = callerIndex;
            }
        }
        else
        {
            // check if prev highlighted instance is still alive
            if (!(_objectHighlights[_activeIndex].gameObject.activeInHierarchy &&
                  _objectHighlights[_activeIndex].gameObject.activeSelf))
            {
                // The stale part is forced off and the index is cleared, so the recursive call
                // below takes the first branch and simply applies the caller's request.
                _objectHighlights[_activeIndex].doHighlight(false, true);
                _activeIndex = -1;
                reInitAllMaterials();
                switchHighLight(_caller, _isHighlighted);
                return;
            }

            // check if another one is registered as highlighted
            if (!_objectHighlights[_activeIndex].isOn)
            {
                // Materials on every part are reinitialised before the caller is applied.
                reInitAllMaterials();
                _caller.doHighlight(_isHighlighted, true);
                _activeIndex = callerIndex;
            }
            // another highlighted instance is active, check priority
            else
            {
                // Ties go to the caller. For example, an active part with priority 2 gives way to
                // a caller with 2 or 3 but ignores a caller with 1. The caller receives
                // _isHighlighted as passed, so an off request from it also turns the active part
                // off.
                if (_objectHighlights[_activeIndex].priority <= _caller.priority)
                {
                    _objectHighlights[_activeIndex].doHighlight(false, true);
                    reInitAllMaterials();
                    _caller.doHighlight(_isHighlighted, true);
                    _activeIndex = callerIndex;
                }
            }
        }
    }

    public int getCallerIndex(U040_CompoundHighlight _caller)
    {
        // Searches the list linearly by reference and returns -1 for a part that was never
        // registered.
        for (int i = 0; i < _objectHighlights.Count; i++)
        {
            if (_objectHighlights[i] == _caller)
            {
                return i;
            }
        }

        return -1;
    }
}
