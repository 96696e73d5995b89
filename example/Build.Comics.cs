/*
 * Builds the intro comic's canvas: three hidden comic pages filled with phrase text, a phone whose
 * accept and decline buttons sit in a hidden GUI panel, and a button that has Spike show phrases
 * in his own label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Build
    {
        /// <summary>The intro comic before the first level: a phone call, then the comic, then the level.</summary>
        private static void IntroComics()
        {
            Canvas canvas = Canvas("CanvasComics");
            Transform root = canvas.transform;
            // The third argument false creates the object inactive, as with the PhoneGUI panel, so
            // the pages start hidden under it.
            GameObject comicsObject = Obj("Commics", root, false);
            GameObject[] pages = new GameObject[3];
            for (int i = 0; i < pages.Length; i++)
            {
                // Page names are 1-based: i = 0 gives "Page1" with the text "PageText1" under it.
                pages[i] = Obj("Page" + (i + 1), comicsObject.transform, false);
                Text text = Label("PageText" + (i + 1), pages[i].transform);
                Add<TextCommics>(text.gameObject, "label", text);
                // Set works on the TextCommics just added, because Add was given only its label
                // field.
                Set(text.GetComponent<TextCommics>(), "autoshowDefLabelText", true);
                // The three pages read consecutive phrase ids: i = 0, 1, 2 read 162, 163 and 164.
                text.text = global::Phrase.GetPhrase(162 + i);
            }
            // The pages array goes to Commics only after the loop has filled all three slots.
            Commics comics = Add<Commics>(comicsObject, "pages", pages);
            GameObject phoneObject = Obj("Phone", root);
            phoneObject.AddComponent<Animator>();
            GameObject gui = Obj("PhoneGUI", root, false);
            // Every phone screen is a child of the phone, and the phone also receives the comic
            // and the hidden gui panel; the bool, byte and float values are passed as the named
            // fields take them.
            Phone phone = Add<Phone>(phoneObject, "screenDisabled", Obj("PhoneOff", phoneObject.transform), "screenIncomingCall", Label("IncomingCall", phoneObject.transform, "RING RING").gameObject,
                "screenCallAccept", Label("CallAccepted", phoneObject.transform, "CALL").gameObject, "commics", comics, "guiPhone", gui,
                "autoloadingLevelAfterAnswer", true, "numLevel", (byte)1, "delayToLoadLevel", 8f, "acceptFinalStep", false);
            // The accept and decline buttons are children of the inactive gui panel, so they
            // appear only with it.
            Button("ButtonAccept", gui.transform, phone, "pressButtonAccept");
            Text spike = Label("SpikeSays", root);
            TextCommics spikeText = Add<TextCommics>(spike.gameObject, "label", spike);
            // The SpikePhrases object gets Spike's TextCommics, and the button calls its
            // showPhrase method by name.
            Button("ButtonSpike", root, Add<SpikePhrases>(Obj("Spike", root), "labelCommics", spikeText), "showPhrase");
            Button("ButtonDecline", gui.transform, phone, "pressButtonDecline");
        }
    }
}
