/*
 * Holds one wallet movement as plain properties, with no JSON mapping attributes.
 */
using System;

namespace TikTokHelper.Enitys
{
  public class FinanceFlow
  {
    public string FlowId { get; set; }

    public string FlowFromName { get; set; }

    public string FlowToName { get; set; }

    public string PayTypeName { get; set; }

    public string Title { get; set; }

    public int CurrencyType { get; set; }

    public decimal Amount { get; set; }

    /// <summary>
    /// Balances before and after use decimal, like Amount, so money values avoid binary rounding.
    /// </summary>
    public decimal AgoBalance { get; set; }

    public decimal AfterBalance { get; set; }

    public int FlowStatus { get; set; }

    public DateTime CreateDateTime { get; set; }
  }
}
