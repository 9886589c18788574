NAMESPACE KDJ;
RES K, D, J;
PARA N, M1, M2;
VAR RSV;
CODE
  RSV = (CLOSE - LLV(LOW, N)) / (HHV(HIGH, N) - LLV(LOW, N)) * 100;
  K = SMA(RSV, M1, 1);
  D = SMA(K, M2, 1);
  J = 3 * K - 2 * D;
END
