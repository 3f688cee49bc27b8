// Stands in for the GWallet subscription plug-in's recommendation record.
public class GWSubscriptionRecommendation_Unity
{
}
