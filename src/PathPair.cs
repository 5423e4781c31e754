/*
 * Pairs two BigNumber values, each given a fresh instance on construction.
 */
using UnityEngine;

public class PathPair
{
	public BigNumber ForwardPath;
	public BigNumber ReversePath;

	public PathPair()
	{
		ForwardPath = new BigNumber();
		ReversePath = new BigNumber();
	}
}
