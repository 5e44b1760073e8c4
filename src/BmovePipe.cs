using UnityEngine;

public class BmovePipe : SmatchObj {
}
