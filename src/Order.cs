/*
 * Holds a pair of identifiers and an orderid that starts empty and can be set only within the
 * assembly.
 */
using UnityEngine;
using LitJson;

public class Order
{
	public Order(string id, string selfId)
	{
		this.Id = id;
		this.selfId = selfId;
		this.orderid = string.Empty;
    }

    public string Id { get; internal set; }

	public string selfId { get; internal set; }

    public string orderid { get; internal set; }
}
