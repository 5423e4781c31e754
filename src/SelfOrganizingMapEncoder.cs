/*
 * Reduces an interleaved three-byte-per-pixel buffer to a 256-entry, 768-byte color map by
 * training a one-dimensional chain of nodes on sampled pixels. BuildOutputJ fixes the order of the
 * work. RunQuantizationPassI trains in fixed point, with coordinates scaled by 16.
 * ShiftNodeCoordinatesI scales them back to 0..255 and stamps each node's position.
 * SortNodesAndBuildIndexF orders the nodes by their second channel and fills BucketStart, which
 * FindNearestNeighbourF reads for lookups. SerializeNodesVariantR then writes the colors back in
 * their stamped order.
 */
using UnityEngine;

public class SelfOrganizingMapEncoder
{
	/// <summary>
	/// Node i starts on the gray diagonal: (i &lt;&lt; 12) / 256 is i * 16, so node 10 holds 160 in
	/// each channel, which is 10 after the later shift. Each NodeBias entry starts at 65536 / 256 =
	/// 256.
	/// </summary>
	public SelfOrganizingMapEncoder(byte[] pixels, int length, int sampleFactor)
	{
		this.InputBytes = pixels;
		this.InputLength = length;
		this.ChannelCount = sampleFactor;
		this.Nodes = new int[SelfOrganizingMapEncoder.NodeCount][];
		for (int i = 0; i < SelfOrganizingMapEncoder.NodeCount; i++)
		{
			this.Nodes[i] = new int[4];
			int[] node = this.Nodes[i];
			node[0] = (node[1] = (node[2] = (i << SelfOrganizingMapEncoder.CoordinateShift + 8) / SelfOrganizingMapEncoder.NodeCount));
			this.NodeBias[i] = SelfOrganizingMapEncoder.FixedPointOne / SelfOrganizingMapEncoder.NodeCount;
			this.NodeHits[i] = 0;
		}
	}

	/// <summary>
	/// The order matters. Sorting needs coordinates already in 0..255 because BucketStart is
	/// indexed by a byte value, and serializing needs the stamps that ShiftNodeCoordinatesI writes
	/// into slot 3.
	/// </summary>
	public byte[] BuildOutputJ()
	{
		this.RunQuantizationPassI();
		this.ShiftNodeCoordinatesI();
		this.SortNodesAndBuildIndexF();
		return this.SerializeNodesVariantR();
	}

	/// <summary>
	/// Inverts the permutation left by sorting, so order[k] is the current slot of the node stamped
	/// k. The map is written in stamped order, three bytes per node, which lets a stamp returned by
	/// FindNearestNeighbourF index it directly.
	/// </summary>
	public byte[] SerializeNodesVariantR()
	{
		byte[] map = new byte[3 * SelfOrganizingMapEncoder.NodeCount];
		int[] order = new int[SelfOrganizingMapEncoder.NodeCount];
		for (int i = 0; i < SelfOrganizingMapEncoder.NodeCount; i++)
		{
			order[this.Nodes[i][3]] = i;
		}
		int position = 0;
		for (int j = 0; j < SelfOrganizingMapEncoder.NodeCount; j++)
		{
			int nodeIndex = order[j];
			map[position++] = (byte)this.Nodes[nodeIndex][0];
			map[position++] = (byte)this.Nodes[nodeIndex][1];
			map[position++] = (byte)this.Nodes[nodeIndex][2];
		}
		return map;
	}

	/// <summary>
	/// Runs a selection sort on slot 1 and swaps all four slots, so each stamp stays with its
	/// color.
	/// </summary>
	public void SortNodesAndBuildIndexF()
	{
		int previousValue = 0;
		int startPosition = 0;
		for (int i = 0; i < SelfOrganizingMapEncoder.NodeCount; i++)
		{
			int[] node = this.Nodes[i];
			int smallestPosition = i;
			int smallestValue = node[1];
			for (int j = i + 1; j < SelfOrganizingMapEncoder.NodeCount; j++)
			{
				int[] candidate = this.Nodes[j];
				if (candidate[1] < smallestValue)
				{
					smallestPosition = j;
					smallestValue = candidate[1];
				}
			}
			int[] smallest = this.Nodes[smallestPosition];
			if (i != smallestPosition)
			{
				int temp = smallest[0];
				smallest[0] = node[0];
				node[0] = temp;
				temp = smallest[1];
				smallest[1] = node[1];
				node[1] = temp;
				temp = smallest[2];
				smallest[2] = node[2];
				node[2] = temp;
				temp = smallest[3];
				smallest[3] = node[3];
				node[3] = temp;
			}
			// When the key changes, the run that just ended gets the midpoint of its span, (start
			// + i) >> 1, as its lookup start. Key values that no node holds get i, the first slot
			// of the next run.
			if (smallestValue != previousValue)
			{
				this.BucketStart[previousValue] = startPosition + i >> 1;
				for (int j = previousValue + 1; j < smallestValue; j++)
				{
					this.BucketStart[j] = i;
				}
				previousValue = smallestValue;
				startPosition = i;
			}
		}
		// Closes the last run against slot 255. Keys above the largest one present all start their
		// search at the top slot.
		this.BucketStart[previousValue] = startPosition + SelfOrganizingMapEncoder.LastNodeIndex >> 1;
		for (int k = previousValue + 1; k < 256; k++)
		{
			this.BucketStart[k] = SelfOrganizingMapEncoder.LastNodeIndex;
		}
	}

	public void ShiftNodeCoordinatesI()
	{
		for (int i = 0; i < SelfOrganizingMapEncoder.NodeCount; i++)
		{
			this.Nodes[i][0] >>= SelfOrganizingMapEncoder.CoordinateShift;
			this.Nodes[i][1] >>= SelfOrganizingMapEncoder.CoordinateShift;
			this.Nodes[i][2] >>= SelfOrganizingMapEncoder.CoordinateShift;
			this.Nodes[i][3] = i;
		}
	}

	/// <summary>
	/// Expects channel values in 0..255 and needs both sorting and indexing done first. It walks
	/// outward in both directions from BucketStart[green] and scores nodes by Manhattan distance. A
	/// direction stops as soon as the green difference alone reaches the best score, since later
	/// nodes in it are at least that far. It returns the stamp in slot 3, not the sorted slot, or
	/// -1 if no node scores under 1000.
	/// </summary>
	public int FindNearestNeighbourF(int blue, int green, int red)
	{
		int bestDistance = 1000;
		int result = -1;
		int up = this.BucketStart[green];
		int down = up - 1;
		while (up < SelfOrganizingMapEncoder.NodeCount || down >= 0)
		{
			if (up < SelfOrganizingMapEncoder.NodeCount)
			{
				int[] node = this.Nodes[up];
				int distance = node[1] - green;
				if (distance >= bestDistance)
				{
					up = SelfOrganizingMapEncoder.NodeCount;
				}
				else
				{
					up++;
					if (distance < 0)
					{
						distance = -distance;
					}
					int part = node[0] - blue;
					if (part < 0)
					{
						part = -part;
					}
					distance += part;
					// The red term is only added when green plus blue is still below the best
					// score.
					if (distance < bestDistance)
					{
						part = node[2] - red;
						if (part < 0)
						{
							part = -part;
						}
						distance += part;
						if (distance < bestDistance)
						{
							bestDistance = distance;
							result = node[3];
						}
					}
				}
			}
			if (down >= 0)
			{
				int[] node2 = this.Nodes[down];
				int distance2 = green - node2[1];
				if (distance2 >= bestDistance)
				{
					down = -1;
				}
				else
				{
					down--;
					if (distance2 < 0)
					{
						distance2 = -distance2;
					}
					int part2 = node2[0] - blue;
					if (part2 < 0)
					{
						part2 = -part2;
					}
					distance2 += part2;
					if (distance2 < bestDistance)
					{
						part2 = node2[2] - red;
						if (part2 < 0)
						{
							part2 = -part2;
						}
						distance2 += part2;
						if (distance2 < bestDistance)
						{
							bestDistance = distance2;
							result = node2[3];
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Makes one full scan for the Manhattan-nearest node. It also tracks a second winner whose
	/// distance is reduced by NodeHits[i] &gt;&gt; 12, and it is this biased winner that gets
	/// returned. On every node, 1/1024 of NodeBias moves into NodeHits, scaled by 1024. The plain
	/// nearest node then gets 64 added to NodeBias and 65536 taken from NodeHits.
	/// </summary>
	protected int FindNearestNodeE(int blue, int green, int red)
	{
		int bestDistance = int.MaxValue;
		int bestBiasDistance = bestDistance;
		int bestPosition = -1;
		int bestBiasPosition = bestPosition;
		for (int i = 0; i < SelfOrganizingMapEncoder.NodeCount; i++)
		{
			int[] node = this.Nodes[i];
			int distance = node[0] - blue;
			if (distance < 0)
			{
				distance = -distance;
			}
			int part = node[1] - green;
			if (part < 0)
			{
				part = -part;
			}
			distance += part;
			part = node[2] - red;
			if (part < 0)
			{
				part = -part;
			}
			distance += part;
			if (distance < bestDistance)
			{
				bestDistance = distance;
				bestPosition = i;
			}
			int biasDistance = distance - (this.NodeHits[i] >> SelfOrganizingMapEncoder.FixedPointBits - SelfOrganizingMapEncoder.CoordinateShift);
			if (biasDistance < bestBiasDistance)
			{
				bestBiasDistance = biasDistance;
				bestBiasPosition = i;
			}
			int decay = this.NodeBias[i] >> SelfOrganizingMapEncoder.WeightDecayBits;
			this.NodeBias[i] -= decay;
			this.NodeHits[i] += decay << SelfOrganizingMapEncoder.WeightBits;
		}
		this.NodeBias[bestPosition] += SelfOrganizingMapEncoder.WeightIncrement;
		this.NodeHits[bestPosition] -= SelfOrganizingMapEncoder.WeightDecrement;
		return bestBiasPosition;
	}

	/// <summary>
	/// Pulls the node toward the sample by alpha / 1024 of the gap. With the starting alpha of
	/// 1024, a node at 160 and a sample at 320 lands exactly on 320.
	/// </summary>
	protected void AdjustNodeTowardsB(int alpha, int nodeIndex, int blue, int green, int red)
	{
		int[] node = this.Nodes[nodeIndex];
		node[0] -= alpha * (node[0] - blue) / SelfOrganizingMapEncoder.LearningRate;
		node[1] -= alpha * (node[1] - green) / SelfOrganizingMapEncoder.LearningRate;
		node[2] -= alpha * (node[2] - red) / SelfOrganizingMapEncoder.LearningRate;
	}

	/// <summary>
	/// Moves the nodes on either side of the winner toward the sample. low and high are exclusive
	/// bounds clamped to -1 and 256. Both directions share the weight at index d for the nodes at
	/// distance d, so weights fall off with distance and index 0 is never read.
	/// </summary>
	protected void UpdateNeighboursC(int radius, int nodeIndex, int blue, int green, int red)
	{
		int low = nodeIndex - radius;
		if (low < -1)
		{
			low = -1;
		}
		int high = nodeIndex + radius;
		if (high > SelfOrganizingMapEncoder.NodeCount)
		{
			high = SelfOrganizingMapEncoder.NodeCount;
		}
		int up = nodeIndex + 1;
		int down = nodeIndex - 1;
		int weightIndex = 1;
		while (up < high || down > low)
		{
			int weight = this.KernelWeights[weightIndex++];
			if (up < high)
			{
				int[] node = this.Nodes[up++];
				// A weight is at most 1024 * 256 = 2^18, which equals DistanceScale, so a neighbor
				// moves by at most the full gap.
				node[0] -= weight * (node[0] - blue) / SelfOrganizingMapEncoder.DistanceScale;
				node[1] -= weight * (node[1] - green) / SelfOrganizingMapEncoder.DistanceScale;
				node[2] -= weight * (node[2] - red) / SelfOrganizingMapEncoder.DistanceScale;
			}
			if (down > low)
			{
				int[] node2 = this.Nodes[down--];
				node2[0] -= weight * (node2[0] - blue) / SelfOrganizingMapEncoder.DistanceScale;
				node2[1] -= weight * (node2[1] - green) / SelfOrganizingMapEncoder.DistanceScale;
				node2[2] -= weight * (node2[2] - red) / SelfOrganizingMapEncoder.DistanceScale;
			}
		}
	}

	public void RunQuantizationPassI()
	{
		// Below 1509 bytes every pixel is visited in order with a step of 3, so the sampling
		// factor is forced to 1.
		if (this.InputLength < SelfOrganizingMapEncoder.SmallInputLimit)
		{
			this.ChannelCount = 1;
		}
		this.DecayInterval = 30 + (this.ChannelCount - 1) / 3;
		byte[] pixels = this.InputBytes;
		int position = 0;
		int limit = this.InputLength;
		// Each pixel sampled counts as one training step, and delta spaces out 100 decay points
		// across them.
		int samplePixels = this.InputLength / (3 * this.ChannelCount);
		int delta = samplePixels / SelfOrganizingMapEncoder.PassDivisor;
		int alpha = SelfOrganizingMapEncoder.LearningRate;
		// The radius is held scaled by 64: 32 * 64 = 2048 gives a starting radius of 32. A radius
		// of 1 or less is treated as 0, which turns off neighbor updates.
		int radiusValue = SelfOrganizingMapEncoder.InitialRadius;
		int radius = radiusValue >> SelfOrganizingMapEncoder.RadiusShift;
		if (radius <= 1)
		{
			radius = 0;
		}
		for (int j = 0; j < radius; j++)
		{
			this.KernelWeights[j] = alpha * ((radius * radius - j * j) * SelfOrganizingMapEncoder.KernelScale / (radius * radius));
		}
		int step;
		// The stride is three times a prime that does not divide InputLength, so the wrapping walk
		// spreads its samples over the buffer. If all three earlier primes divide it, 503 is used.
		if (this.InputLength < SelfOrganizingMapEncoder.SmallInputLimit)
		{
			step = 3;
		}
		else if (this.InputLength % SelfOrganizingMapEncoder.PrimeStepA != 0)
		{
			step = 3 * SelfOrganizingMapEncoder.PrimeStepA;
		}
		else if (this.InputLength % SelfOrganizingMapEncoder.PrimeStepB != 0)
		{
			step = 3 * SelfOrganizingMapEncoder.PrimeStepB;
		}
		else if (this.InputLength % SelfOrganizingMapEncoder.PrimeStepC != 0)
		{
			step = 3 * SelfOrganizingMapEncoder.PrimeStepC;
		}
		else
		{
			step = 3 * SelfOrganizingMapEncoder.PrimeStepD;
		}
		for (int j = 0; j < samplePixels; j++)
		{
			int blue = (int)(pixels[position] & byte.MaxValue) << SelfOrganizingMapEncoder.CoordinateShift;
			int green = (int)(pixels[position + 1] & byte.MaxValue) << SelfOrganizingMapEncoder.CoordinateShift;
			int red = (int)(pixels[position + 2] & byte.MaxValue) << SelfOrganizingMapEncoder.CoordinateShift;
			int nodeIndex = this.FindNearestNodeE(blue, green, red);
			this.AdjustNodeTowardsB(alpha, nodeIndex, blue, green, red);
			if (radius != 0)
			{
				this.UpdateNeighboursC(radius, nodeIndex, blue, green, red);
			}
			position += step;
			// Wraps by subtracting the length instead of resetting to 0, so the walk keeps its
			// offset.
			if (position >= limit)
			{
				position -= this.InputLength;
			}
			// Fewer than 100 sampled pixels would make delta 0, and the modulo below would then
			// divide by zero.
			if (delta == 0)
			{
				delta = 1;
			}
			// At each decay point alpha loses 1/DecayInterval of itself and the scaled radius
			// loses 1/30. For example, 2048 - 68 = 1980, which shifts down to a radius of 30, so
			// the kernel table is rebuilt.
			if ((j + 1) % delta == 0)
			{
				alpha -= alpha / this.DecayInterval;
				radiusValue -= radiusValue / SelfOrganizingMapEncoder.RadiusDecayRate;
				radius = radiusValue >> SelfOrganizingMapEncoder.RadiusShift;
				if (radius <= 1)
				{
					radius = 0;
				}
				for (int k = 0; k < radius; k++)
				{
					this.KernelWeights[k] = alpha * ((radius * radius - k * k) * SelfOrganizingMapEncoder.KernelScale / (radius * radius));
				}
			}
		}
	}

	/// <summary>
	/// Divisor for the alpha decay, set to 30 plus (sampling factor − 1) / 3 at the start of each
	/// pass.
	/// </summary>
	protected int DecayInterval = 0;

	protected byte[] InputBytes;

	protected int InputLength = 0;

	protected int ChannelCount = 0;

	/// <summary>
	/// For each value of the sorting channel, the sorted slot where FindNearestNeighbourF begins
	/// its two-way scan.
	/// </summary>
	protected int[] BucketStart = new int[256];

	protected static readonly int NodeCount = 256;

	protected static readonly int PrimeStepA = 499;

	protected static readonly int PrimeStepB = 491;

	protected static readonly int PrimeStepC = 487;

	protected static readonly int PrimeStepD = 503;

	/// <summary>
	/// 1509 bytes; below this the pass samples every pixel.
	/// </summary>
	protected static readonly int SmallInputLimit = 3 * SelfOrganizingMapEncoder.PrimeStepD;

	/// <summary>
	/// 256 nodes of four ints each: three channel values, fixed point ×16 while training and 0..255
	/// after shifting, plus a slot 3 stamp set by ShiftNodeCoordinatesI.
	/// </summary>
	protected int[][] Nodes;

	protected static readonly int LastNodeIndex = SelfOrganizingMapEncoder.NodeCount - 1;

	protected static readonly int CoordinateShift = 4;

	protected static readonly int FixedPointBits = 16;

	protected static readonly int FixedPointOne = 1 << SelfOrganizingMapEncoder.FixedPointBits;

	protected static readonly int PassDivisor = 100;

	protected static readonly int WeightBits = 10;

	protected static readonly int WeightOne = 1 << SelfOrganizingMapEncoder.WeightBits;

	protected static readonly int WeightDecayBits = 10;

	protected static readonly int WeightIncrement = SelfOrganizingMapEncoder.FixedPointOne >> SelfOrganizingMapEncoder.WeightDecayBits;

	protected static readonly int WeightDecrement = SelfOrganizingMapEncoder.FixedPointOne << SelfOrganizingMapEncoder.WeightBits - SelfOrganizingMapEncoder.WeightDecayBits;

	/// <summary>
	/// NodeHits and NodeBias are per-node counters updated on every FindNearestNodeE call, with
	/// NodeHits also reducing biased distances.
	/// </summary>
	protected int[] NodeHits = new int[SelfOrganizingMapEncoder.NodeCount];

	protected int[] NodeBias = new int[SelfOrganizingMapEncoder.NodeCount];

	protected static readonly int KernelSize = SelfOrganizingMapEncoder.NodeCount >> 3;

	/// <summary>
	/// Neighbor weights for the current radius. It has 32 entries, which is enough because the
	/// radius never exceeds 32.
	/// </summary>
	protected int[] KernelWeights = new int[SelfOrganizingMapEncoder.KernelSize];

	protected static readonly int RadiusShift = 6;

	protected static readonly int RadiusScale = 1 << SelfOrganizingMapEncoder.RadiusShift;

	protected static readonly int InitialRadius = SelfOrganizingMapEncoder.KernelSize * SelfOrganizingMapEncoder.RadiusScale;

	protected static readonly int RadiusDecayRate = 30;

	protected static readonly int RateBits = 10;

	protected static readonly int LearningRate = 1 << SelfOrganizingMapEncoder.RateBits;

	protected static readonly int KernelBits = 8;

	protected static readonly int KernelScale = 1 << SelfOrganizingMapEncoder.KernelBits;

	protected static readonly int DistanceBits = SelfOrganizingMapEncoder.RateBits + SelfOrganizingMapEncoder.KernelBits;

	/// <summary>
	/// 2^18 matches the largest kernel weight, 1024 * 256, so the weight divided by this scale
	/// stays within 0..1.
	/// </summary>
	protected static readonly int DistanceScale = 1 << SelfOrganizingMapEncoder.DistanceBits;
}
