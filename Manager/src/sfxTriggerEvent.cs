// The game moments that sound an effect; StarSFXManager picks the clip by moment and key.
public enum sfxTriggerEvent
{
	OnButton,
	OnCurrencyCollect,
	OnDailySpin,
	OnInspirationFull,
	OnProjectComplete,
	OnProjectCompleteFX,
	OnTweet
}
