/*
 * Drives the main menu's open and close transitions for four game-mode buttons by playing named
 * Animator states and toggling which button Image accepts raycasts. Each mode has a matching pair
 * of methods. The open method plays the shared panel state, moves that mode's button down, shows
 * its info, play button and text, moves the title up and hides the three social animators. The
 * close method plays the counterpart states. Every per-mode Animator needs states with these exact
 * shared names.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuAnimation : MonoBehaviour
{
    public Image buttonYN;
    public Image buttonVoA;
    public Image buttonDE;
    public Image buttonTE;

    /// <summary>
    /// animatorPanel and animatorTitle are shared by all four modes. The other animators come in
    /// per-mode sets: the mode button, its info, its text and its play button.
    /// </summary>
    public Animator animatorPanel;
    public Animator animatorYN;
    public Animator animatorVoA;
    public Animator animatorDE;
    public Animator animatorTE;
    public Animator animatorTitle;
    public Animator animatorInfoYN;
    public Animator animatorInfoVoA;
    public Animator animatorInfoDe;
    public Animator animatorInfoTE;
    public Animator animatorTextYn;
    public Animator animatorTextVoa;
    public Animator animatorTextDe;
    public Animator animatorTextTE;
    public Animator animatorButtonYn;
    public Animator animatorButtonVoa;
    public Animator animatorButtonDe;
    public Animator animatorButtonTE;
    /// <summary>
    /// The three social animators reuse the YNInfoApear and YNInfoDisappear states rather than
    /// states of their own.
    /// </summary>
    public Animator animatorInstagram, animatorTwitter, animatorGogglePlay;
    
    public Animator buttonMoreModes;
    

    void Start()
    {
        // Shows the social animators when the menu starts, so they are visible before any mode is
        // opened.
        animatorInstagram.Play("YNInfoApear");
        animatorTwitter.Play("YNInfoApear");
        animatorGogglePlay.Play("YNInfoApear");
    }

    public void YoNuncaAnimation()
    {
        animatorPanel.Play("Panel");
        animatorYN.Play("YNDownMovement");
        animatorInfoYN.Play("YNInfoApear");
        animatorButtonYn.Play("YNInfoApear");
        animatorTextYn.Play("YNTextAppear");
        animatorTitle.Play("TitleMovementUp");
        // Only the opened mode's button Image keeps raycastTarget on, so the other three mode
        // buttons receive no raycasts while this mode is open.
        buttonYN.raycastTarget = true;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoDisappear");
        animatorTwitter.Play("YNInfoDisappear");
        animatorGogglePlay.Play("YNInfoDisappear");
    }

    /// <summary>
    /// Plays the counterpart of every state YoNuncaAnimation started. It has to target the same
    /// mode's animators, or the opened mode's elements stay in their open state.
    /// </summary>
    public void YoNuncaAnimationClose()
    {
        animatorPanel.Play("PanelResize");
        animatorYN.Play("YNUpMovement");
        animatorInfoYN.Play("YNInfoDisappear");
        animatorButtonYn.Play("YNInfoDisappear");
        animatorTextYn.Play("YNTextDisappear");
        animatorTitle.Play("TitleMovementDown");
        // Clears raycastTarget on all four buttons rather than restoring them. After closing, none
        // of these Images receives raycasts until another open method turns one on.
        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoApear");
        animatorTwitter.Play("YNInfoApear");
        animatorGogglePlay.Play("YNInfoApear");

    }

    /// <summary>
    /// Same sequence as YoNuncaAnimation, applied to the VoA animators; only buttonVoA stays
    /// raycastable.
    /// </summary>
    public void VoAAnimation()
    {
        animatorPanel.Play("Panel");
        animatorVoA.Play("YNDownMovement");
        animatorInfoVoA.Play("YNInfoApear");
        animatorButtonVoa.Play("YNInfoApear");
        animatorTextVoa.Play("YNTextAppear");
        animatorTitle.Play("TitleMovementUp");
        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = true;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoDisappear");
        animatorTwitter.Play("YNInfoDisappear");
        animatorGogglePlay.Play("YNInfoDisappear");
    }

    /// <summary>
    /// Counterpart of VoAAnimation. It leaves all four buttons non-raycastable.
    /// </summary>
    public void VoAAnimationClose()
    {
        animatorPanel.Play("PanelResize");
        animatorVoA.Play("YNUpMovement");
        animatorInfoVoA.Play("YNInfoDisappear");
        animatorButtonVoa.Play("YNInfoDisappear");
        animatorTextVoa.Play("YNTextDisappear");
        animatorTitle.Play("TitleMovementDown");

        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoApear");
        animatorTwitter.Play("YNInfoApear");
        animatorGogglePlay.Play("YNInfoApear");
    }

    /// <summary>
    /// Same sequence, applied to the DE animators; only buttonDE stays raycastable.
    /// </summary>
    public void DueloEtilicoAnimation()
    {
        animatorPanel.Play("Panel");
        animatorDE.Play("YNDownMovement");
        animatorInfoDe.Play("YNInfoApear");
        animatorButtonDe.Play("YNInfoApear");
        animatorTextDe.Play("YNTextAppear");
        animatorTitle.Play("TitleMovementUp");

        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = true;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoDisappear");
        animatorTwitter.Play("YNInfoDisappear");
        animatorGogglePlay.Play("YNInfoDisappear");
    }

    /// <summary>
    /// Counterpart of DueloEtilicoAnimation. It leaves all four buttons non-raycastable.
    /// </summary>
    public void DueloEtilicoAnimationClose()
    {
        animatorPanel.Play("PanelResize");
        animatorDE.Play("YNUpMovement");
        animatorInfoDe.Play("YNInfoDisappear");
        animatorButtonDe.Play("YNInfoDisappear");
        animatorTextDe.Play("YNTextDisappear");
        animatorTitle.Play("TitleMovementDown");

        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoApear");
        animatorTwitter.Play("YNInfoApear");
        animatorGogglePlay.Play("YNInfoApear");
    }

    /// <summary>
    /// Same sequence, applied to the TE animators; only buttonTE stays raycastable.
    /// </summary>
    public void TajaExpresAnimation()
    {
        animatorPanel.Play("Panel");
        animatorTE.Play("YNDownMovement");
        animatorInfoTE.Play("YNInfoApear");
        animatorButtonTE.Play("YNInfoApear");
        animatorTextTE.Play("YNTextAppear");
        animatorTitle.Play("TitleMovementUp");

        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = true;

        animatorInstagram.Play("YNInfoDisappear");
        animatorTwitter.Play("YNInfoDisappear");
        animatorGogglePlay.Play("YNInfoDisappear");
    }

    /// <summary>
    /// Counterpart of TajaExpresAnimation. It leaves all four buttons non-raycastable.
    /// </summary>
    public void TajaExpresAnimationClose()
    {
        animatorPanel.Play("PanelResize");
        animatorTE.Play("YNUpMovement");
        animatorInfoTE.Play("YNInfoDisappear");
        animatorButtonTE.Play("YNInfoDisappear");
        animatorTextTE.Play("YNTextDisappear");
        animatorTitle.Play("TitleMovementDown");

        buttonYN.raycastTarget = false;
        buttonVoA.raycastTarget = false;
        buttonDE.raycastTarget = false;
        buttonTE.raycastTarget = false;

        animatorInstagram.Play("YNInfoApear");
        animatorTwitter.Play("YNInfoApear");
        animatorGogglePlay.Play("YNInfoApear");
    }
}
