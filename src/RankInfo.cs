/*
 * Leaderboard entries: a base record of rank, role, name, pet, weapon, cloth and owned pet ids,
 * with subclasses that add a star count or an achievement count.
 */
using GameModel;
using UnityEngine;

public class RankInfo
{
		public int roleType;
		public int rank;
		public string name;
		public int pet = -1;
		public int weapon = -1;
		public ClothInfo cloth;
		public int[] petIds;

		public RankInfo (int rank, int roleType, string name, int pet, int weapon, ClothInfo cloth, string pets)
		{
				this.rank = rank;
				this.roleType = roleType;
				this.name = name;
				this.pet = pet;
				this.weapon = weapon;
				this.cloth = cloth;
				
				// pets is a comma-separated id list, parsed once here.
				this.petIds = StringUtil.String2IntArray (pets, ",");
		}
		
		/// <summary>
		/// Linear scan of the parsed ids; returns false when petIds is null.
		/// </summary>
		public bool hasPet (int petId)
		{
				if (petIds == null) {
						return false;
				}
				for (int i=0; i<petIds.Length; i++) {
						if (petIds [i] == petId) {
								return true;
						}
				}
				return false;
				
		}
}

public class StarRankInfo : RankInfo
{
		public int starNum;
		
		/// <summary>
		/// The base constructor parses pets before starNum is set.
		/// </summary>
		public StarRankInfo (int rank, int roleType, string name, int pet, int weapon, ClothInfo cloth, string pets, int starNum) : base(rank, roleType, name, pet, weapon, cloth, pets)
		{
				this.starNum = starNum;
		}
}

public class AchieveRankInfo : RankInfo
{
		public int achieveNum;
		
		public AchieveRankInfo (int rank, int roleType, string name, int pet, int weapon, ClothInfo cloth, string pets, int achieveNum) : base(rank, roleType, name, pet, weapon, cloth, pets)
		{
				this.achieveNum = achieveNum;
		}
}
