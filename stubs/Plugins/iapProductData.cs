// Stands in for the store plug-in's product record.
public class iapProductData
{
}
