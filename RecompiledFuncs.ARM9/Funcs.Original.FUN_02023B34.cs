/*
 * Walks a run of tagged chunks for the object whose address arrives in R0 (kept in R5), after
 * three setup calls on the member at R5+12. The loop runs while FUN_0202E10C(R6) stays below the
 * limit that FUN_0202E0AC returned during setup. Each pass reads an 8-byte header into the local
 * frame and compares its first word against four constants. By tag, a pass either reads the
 * payload into a fixed field, appends a newly obtained block to one of two chains, or skips the
 * payload with FUN_0202E178. After the loop, several fields of the object are filled in. The
 * Recomp and Scheduler calls resume interrupted calls, count cycles and handle the return.
 */
using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; namespace RecompiledFuncs.ARM9;
public static partial class Funcs { public static partial class Original {
public static void FUN_02023B34(RecompContext ctx) {
Recomp.NoteEntry(33700660u);
// The entry return address, with its low bit cleared, is compared at the exit to tell a plain
// return from a changed return address.
var __ret_lr = ctx.R14 & 0xFFFFFFFEu;
// When an unwound call is being resumed, this jumps to the label just after the call site that
// owns the pending address, so the work before that call is not run again.
if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33700674u)) goto L0; if (Recomp.TakePendingResume(33700682u)) goto L1; if (Recomp.TakePendingResume(33700696u)) goto L2; if (Recomp.TakePendingResume(33700730u)) goto L3; if (Recomp.TakePendingResume(33700740u)) goto L4; if (Recomp.TakePendingResume(33700762u)) goto L5; if (Recomp.TakePendingResume(33700772u)) goto L6; if (Recomp.TakePendingResume(33700788u)) goto L7; if (Recomp.TakePendingResume(33700790u)) goto L8; if (Recomp.TakePendingResume(33700800u)) goto L9; if (Recomp.TakePendingResume(33700806u)) goto L10; if (Recomp.TakePendingResume(33700818u)) goto L11; if (Recomp.TakePendingResume(33700824u)) goto L12; if (Recomp.TakePendingResume(33700838u)) goto L13; if (Recomp.TakePendingResume(33700848u)) goto L14; if (Recomp.TakePendingResume(33700854u)) goto L15; if (Recomp.TakePendingResume(33700866u)) goto L16; if (Recomp.TakePendingResume(33700872u)) goto L17; if (Recomp.TakePendingResume(33700874u)) goto L18; if (Recomp.TakePendingResume(33700882u)) goto L19; if (Recomp.TakePendingResume(33700888u)) goto L20; }
Scheduler.Cycles += (CPUTiming.FetchCycles(33700640u, 6, true) + CPUTiming.FetchCycles(33700672u, 1, true));
Recomp.NoteBlock(ctx, 33700660u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33700660u);
// Pushes R3–R7 and LR into the 24 bytes below SP, from low to high. The exit pops them in the same
// order.
var __o_0 = ctx.R13;
uint __n_1 = __o_0 - 24u;
Memory.Write32(__n_1, ctx.R3);
{ uint __arg0 = ctx.R4;
Memory.Write32(__n_1 + 4, __arg0); }
{ uint __arg0 = ctx.R5;
Memory.Write32(__n_1 + 8, __arg0); }
{ uint __arg0 = ctx.R6;
Memory.Write32(__n_1 + 12, __arg0); }
{ uint __arg0 = ctx.R7;
Memory.Write32(__n_1 + 16, __arg0); }
{ uint __arg0 = ctx.R14;
Memory.Write32(__n_1 + 20, __arg0); }
Scheduler.Cycles -= CPUTiming.SequentialSaving(__n_1, 6, true);
ctx.R13 = __o_0 - 24u;
// Reserves a second 24-byte local frame. [SP] holds the loop limit, [SP+4] the slot for the next
// R5+188 chain link, [SP+8] and [SP+12] payload destinations, and [SP+16..23] the chunk header.
ctx.R13 -= 24u;
// R5 keeps the object base for the whole function. R5+12 is the R0 argument of every stream call
// below.
ctx.R5 = ctx.R0;
uint __ta_2 = ctx.R0;
uint __tb_3 = 12u;
uint __tr_4 = __ta_2 + __tb_3;
// Carry is the unsigned carry-out: 0xFFFFFFF8 + 12 wraps to 4, which is below 0xFFFFFFF8. V is set
// when both operands share a sign bit that the result lacks.
ctx.C = (__tr_4 < __ta_2);
ctx.V = ((((__ta_2 ^ __tr_4) & (__tb_3 ^ __tr_4)) >> 31) & 1) != 0;
ctx.R0 = __tr_4;
uint __n_5 = 0u;
ctx.N = ((__n_5 >> 31) & 1) != 0;
ctx.Z = (__n_5 << 0) == 0;
ctx.R2 = __n_5;
Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
ctx.R14 = 33700675u;
Recomp.PushActiveCall(33700674u);
Funcs.FUN_0202D894(ctx);
Recomp.PopActiveCall();
// Returns at once while unwinding, unless this call site is the resume target.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700674u)) return;
L0: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700672u, 4, true);
ctx.R0 = ctx.R5;
uint __ta_6 = ctx.R0;
uint __tb_7 = 12u;
uint __tr_8 = __ta_6 + __tb_7;
ctx.N = ((__tr_8 >> 31) & 1) != 0;
ctx.Z = (__tr_8 << 0) == 0;
ctx.C = (__tr_8 < __ta_6);
ctx.V = ((((__ta_6 ^ __tr_8) & (__tb_7 ^ __tr_8)) >> 31) & 1) != 0;
ctx.R0 = __tr_8;
Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
ctx.R14 = 33700683u;
Recomp.PushActiveCall(33700682u);
Funcs.FUN_0202E0AC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700682u)) return;
L1: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700672u, 7, true);
{ uint __arg0 = ctx.R0;
// The value from FUN_0202E0AC becomes the loop limit, read back at [SP] after every chunk.
Memory.Write32(ctx.R13, __arg0); }
ctx.R0 = ctx.R5;
uint __ta_9 = ctx.R0;
uint __tb_10 = 12u;
uint __tr_11 = __ta_9 + __tb_10;
ctx.C = (__tr_11 < __ta_9);
ctx.V = ((((__ta_9 ^ __tr_11) & (__tb_10 ^ __tr_11)) >> 31) & 1) != 0;
ctx.R0 = __tr_11;
// The same call shape (R1 = count, R2 = 1) is used later to skip unknown payloads, with R1 = R4.
ctx.R1 = 16u;
uint __n_12 = 1u;
ctx.N = ((__n_12 >> 31) & 1) != 0;
ctx.Z = (__n_12 << 0) == 0;
ctx.R2 = __n_12;
Scheduler.Cycles += CPUTiming.JumpCycles(33743224u, true);
ctx.R14 = 33700697u;
Recomp.PushActiveCall(33700696u);
Funcs.FUN_0202E178(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700696u)) return;
L2: 
Scheduler.Cycles += (CPUTiming.FetchCycles(33700672u, 4, true) + CPUTiming.FetchCycles(33700704u, 13, true));
ctx.R0 = ctx.R5;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 4, __arg0); }
// Each local slot is first written with R5 and then with R5 plus an offset. With R5 = 0x1000,
// [SP+4] ends as 0x10BC, [SP+12] as 0x10CC and [SP+8] as 0x10B0.
ctx.R0 += 188u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 4, __arg0); }
ctx.R0 = ctx.R5;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 12, __arg0); }
ctx.R0 += 204u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 12, __arg0); }
ctx.R0 = ctx.R5;
// R7 is the link slot of the R5+192 chain. R6 = R5+12 stays fixed for all stream calls.
ctx.R7 = ctx.R5;
ctx.R6 = ctx.R5;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 8, __arg0); }
ctx.R0 += 176u;
ctx.R7 += 192u;
ctx.R6 += 12u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 8, __arg0); }
Scheduler.Cycles += CPUTiming.JumpCycles(33700882u, true);
// Enters at the loop test, so no chunk is read if the first FUN_0202E10C result is already at or
// above the limit.
goto L19;
L3: 
Scheduler.Cycles += (CPUTiming.FetchCycles(33700704u, 3, true) + CPUTiming.FetchCycles(33700736u, 2, true));
Recomp.NoteBlock(ctx, 33700730u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33700730u);
uint __ta_13 = ctx.R6;
uint __tb_14 = 0u;
uint __tr_15 = __ta_13 + __tb_14;
ctx.C = (__tr_15 < __ta_13);
ctx.V = ((((__ta_13 ^ __tr_15) & (__tb_14 ^ __tr_15)) >> 31) & 1) != 0;
ctx.R0 = __tr_15;
// Passes R6, the header buffer at SP+16, and a count of 8.
ctx.R1 = ctx.R13 + 16u;
uint __n_16 = 8u;
ctx.N = ((__n_16 >> 31) & 1) != 0;
ctx.Z = (__n_16 << 0) == 0;
ctx.R2 = __n_16;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 33700741u;
Recomp.PushActiveCall(33700740u);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700740u)) return;
L4: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700736u, 6, true);
ctx.R4 = Loads.Word(ctx.R13 + 20);
ctx.R0 = Loads.Word(ctx.R13 + 16);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33700920u);
ctx.R1 = 1129136464u;
// R4 is the second header word minus 8. A word of 40 leaves 32, and a word below 8 wraps, so 4
// gives 0xFFFFFFFC.
ctx.R4 -= 8u;
uint __l_17 = ctx.R0;
uint __r_18 = ctx.R1;
uint __d_19 = __l_17 - __r_18;
ctx.Z = (__d_19 == 0);
ctx.C = (__l_17 >= __r_18);
// An unsigned comparison tree on the first header word. Above the first constant it goes to the
// next test. Equal to it goes to the R7 chain. Below it is checked against one more constant,
// which selects the R5+204 path, and anything else is skipped.
if (ctx.C && !ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700762u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(33700736u, 1, true);
if (ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700848u, true);
goto L14;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33700736u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33700924u);
ctx.R1 = 1128746064u;
uint __d_20 = ctx.R0 - ctx.R1;
ctx.Z = (__d_20 == 0);
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700790u, true);
goto L8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33700736u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33700872u, true);
goto L17;
}
L5: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700736u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33700928u);
ctx.R1 = 1129792584u;
uint __l_21 = ctx.R0;
uint __r_22 = ctx.R1;
uint __d_23 = __l_21 - __r_22;
ctx.Z = (__d_23 == 0);
ctx.C = (__l_21 >= __r_22);
// Above this constant it goes to the last test. Equal to it goes to the [SP+4] chain, and below it
// the payload is skipped.
if (ctx.C && !ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700772u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 1, true);
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700818u, true);
goto L11;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33700872u, true);
goto L17;
}
L6: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33700932u);
ctx.R1 = 1179209286u;
uint __d_24 = ctx.R0 - ctx.R1;
ctx.Z = (__d_24 == 0);
// Only an exact match reads the payload. The other values fall through to the skip path.
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700872u, true);
goto L17;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 5, true);
// Reads R4 bytes into the address at [SP+8]. That address stays R5+176 and is never advanced, so a
// later chunk with this tag overwrites the earlier one.
ctx.R1 = Loads.Word(ctx.R13 + 8);
ctx.R0 = ctx.R6;
uint __ta_25 = ctx.R4;
uint __tb_26 = 0u;
uint __tr_27 = __ta_25 + __tb_26;
ctx.N = ((__tr_27 >> 31) & 1) != 0;
ctx.Z = (__tr_27 << 0) == 0;
ctx.C = (__tr_27 < __ta_25);
ctx.V = ((((__ta_25 ^ __tr_27) & (__tb_26 ^ __tr_27)) >> 31) & 1) != 0;
ctx.R2 = __tr_27;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 33700789u;
Recomp.PushActiveCall(33700788u);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700788u)) return;
L7: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33700882u, true);
goto L19;
L8: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700768u, 5, true);
// Reads 8 payload bytes into R5+204. Then the FUN_0202E10C result is stored at R5+200, and the
// rest is skipped.
ctx.R1 = Loads.Word(ctx.R13 + 12);
uint __ta_28 = ctx.R6;
uint __tb_29 = 0u;
uint __tr_30 = __ta_28 + __tb_29;
ctx.C = (__tr_30 < __ta_28);
ctx.V = ((((__ta_28 ^ __tr_30) & (__tb_29 ^ __tr_30)) >> 31) & 1) != 0;
ctx.R0 = __tr_30;
uint __n_31 = 8u;
ctx.N = ((__n_31 >> 31) & 1) != 0;
ctx.Z = (__n_31 << 0) == 0;
ctx.R2 = __n_31;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 33700801u;
Recomp.PushActiveCall(33700800u);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700800u)) return;
L9: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700800u, 3, true);
uint __ta_32 = ctx.R6;
uint __tb_33 = 0u;
uint __tr_34 = __ta_32 + __tb_33;
ctx.N = ((__tr_34 >> 31) & 1) != 0;
ctx.Z = (__tr_34 << 0) == 0;
ctx.C = (__tr_34 < __ta_32);
ctx.V = ((((__ta_32 ^ __tr_34) & (__tb_33 ^ __tr_34)) >> 31) & 1) != 0;
ctx.R0 = __tr_34;
Scheduler.Cycles += CPUTiming.JumpCycles(33743116u, true);
ctx.R14 = 33700807u;
Recomp.PushActiveCall(33700806u);
Funcs.FUN_0202E10C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700806u)) return;
L10: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700800u, 6, true);
ctx.R1 = ctx.R5;
ctx.R1 += 200u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R1, __arg0); }
ctx.R0 = ctx.R6;
// Takes away the 8 bytes already read, so a size word of 40 gives 32, and 24 are skipped.
ctx.R4 -= 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(33700874u, true);
goto L18;
L11: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700800u, 3, true);
uint __ta_35 = ctx.R4;
uint __tb_36 = 0u;
uint __tr_37 = __ta_35 + __tb_36;
ctx.N = ((__tr_37 >> 31) & 1) != 0;
ctx.Z = (__tr_37 << 0) == 0;
ctx.C = (__tr_37 < __ta_35);
ctx.V = ((((__ta_35 ^ __tr_37) & (__tb_36 ^ __tr_37)) >> 31) & 1) != 0;
// Passes the payload length R4 to FUN_02026998. Its result becomes the new block.
ctx.R0 = __tr_37;
Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
ctx.R14 = 33700825u;
Recomp.PushActiveCall(33700824u);
Funcs.FUN_02026998(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700824u)) return;
L12: 
Scheduler.Cycles += (CPUTiming.FetchCycles(33700800u, 4, true) + CPUTiming.FetchCycles(33700832u, 3, true));
ctx.R1 = ctx.R0;
ctx.R0 = Loads.Word(ctx.R13 + 4);
ctx.R2 = ctx.R4;
{ uint __arg0 = ctx.R1;
// Links the new block into the slot named by [SP+4], which is R5+188 for the first block of this
// kind. Then R4 bytes are read into the block.
Memory.Write32(ctx.R0, __arg0); }
uint __ta_38 = ctx.R6;
uint __tb_39 = 0u;
uint __tr_40 = __ta_38 + __tb_39;
ctx.N = ((__tr_40 >> 31) & 1) != 0;
ctx.Z = (__tr_40 << 0) == 0;
ctx.C = (__tr_40 < __ta_38);
ctx.V = ((((__ta_38 ^ __tr_40) & (__tb_39 ^ __tr_40)) >> 31) & 1) != 0;
ctx.R0 = __tr_40;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 33700839u;
Recomp.PushActiveCall(33700838u);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700838u)) return;
L13: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700832u, 5, true);
ctx.R0 = Loads.Word(ctx.R13 + 4);
// The next slot is the new block plus 4. Each block's word at offset 4 therefore receives the
// address of the following block once one arrives.
ctx.R0 = Loads.Word(ctx.R0);
ctx.R0 += 4u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R13 + 4, __arg0); }
Scheduler.Cycles += CPUTiming.JumpCycles(33700882u, true);
goto L19;
L14: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700832u, 3, true);
uint __ta_41 = ctx.R4;
uint __tb_42 = 0u;
uint __tr_43 = __ta_41 + __tb_42;
ctx.N = ((__tr_43 >> 31) & 1) != 0;
ctx.Z = (__tr_43 << 0) == 0;
ctx.C = (__tr_43 < __ta_41);
ctx.V = ((((__ta_41 ^ __tr_43) & (__tb_42 ^ __tr_43)) >> 31) & 1) != 0;
ctx.R0 = __tr_43;
Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
ctx.R14 = 33700855u;
Recomp.PushActiveCall(33700854u);
Funcs.FUN_02026998(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700854u)) return;
L15: 
Scheduler.Cycles += (CPUTiming.FetchCycles(33700832u, 5, true) + CPUTiming.FetchCycles(33700864u, 1, true));
ctx.R1 = ctx.R0;
ctx.R0 = ctx.R6;
uint __ta_44 = ctx.R4;
uint __tb_45 = 0u;
uint __tr_46 = __ta_44 + __tb_45;
ctx.N = ((__tr_46 >> 31) & 1) != 0;
ctx.Z = (__tr_46 << 0) == 0;
ctx.C = (__tr_46 < __ta_44);
ctx.V = ((((__ta_44 ^ __tr_46) & (__tb_45 ^ __tr_46)) >> 31) & 1) != 0;
ctx.R2 = __tr_46;
{ uint __arg0 = ctx.R1;
// Same pattern on the R7 chain, which starts at R5+192 and links through offset 8 of each block.
Memory.Write32(ctx.R7, __arg0); }
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 33700867u;
Recomp.PushActiveCall(33700866u);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700866u)) return;
L16: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700864u, 3, true);
ctx.R7 = Loads.Word(ctx.R7);
ctx.R7 += 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(33700882u, true);
goto L19;
L17: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700864u, 1, true);
// Unknown tags reuse the skip below, with R0 reset to R6.
ctx.R0 = ctx.R6;
L18: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700864u, 4, true);
uint __ta_47 = ctx.R4;
uint __tb_48 = 0u;
uint __tr_49 = __ta_47 + __tb_48;
ctx.C = (__tr_49 < __ta_47);
ctx.V = ((((__ta_47 ^ __tr_49) & (__tb_48 ^ __tr_49)) >> 31) & 1) != 0;
// Skips R4 bytes, with R1 = R4 and R2 = 1.
ctx.R1 = __tr_49;
uint __n_50 = 1u;
ctx.N = ((__n_50 >> 31) & 1) != 0;
ctx.Z = (__n_50 << 0) == 0;
ctx.R2 = __n_50;
Scheduler.Cycles += CPUTiming.JumpCycles(33743224u, true);
ctx.R14 = 33700883u;
Recomp.PushActiveCall(33700882u);
Funcs.FUN_0202E178(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700882u)) return;
L19: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700864u, 3, true);
uint __ta_51 = ctx.R6;
uint __tb_52 = 0u;
uint __tr_53 = __ta_51 + __tb_52;
ctx.N = ((__tr_53 >> 31) & 1) != 0;
ctx.Z = (__tr_53 << 0) == 0;
ctx.C = (__tr_53 < __ta_51);
ctx.V = ((((__ta_51 ^ __tr_53) & (__tb_52 ^ __tr_53)) >> 31) & 1) != 0;
ctx.R0 = __tr_53;
Scheduler.Cycles += CPUTiming.JumpCycles(33743116u, true);
ctx.R14 = 33700889u;
Recomp.PushActiveCall(33700888u);
Funcs.FUN_0202E10C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33700888u)) return;
L20: 
Scheduler.Cycles += CPUTiming.FetchCycles(33700864u, 3, true);
// Unsigned test: the loop repeats while the FUN_0202E10C result is below the limit saved at [SP].
ctx.R1 = Loads.Word(ctx.R13);
uint __n_54 = ctx.R0;
uint __ra_55 = ctx.R1;
ctx.C = __n_54 >= __ra_55;
if (!ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(33700730u, true);
goto L3;
}
Scheduler.Cycles += (1 + (CPUTiming.FetchCycles(33700864u, 1, true) + CPUTiming.FetchCycles(33700896u, 12, true)));
ctx.R1 = ctx.R5;
ctx.R0 = ctx.R5;
// Sets up the finished object. R5+184 gets R5+204, R5+4 gets R5+176, R5+8 gets a fixed code-space
// value, and R5+172 is cleared.
ctx.R1 += 176u;
ctx.R0 += 204u;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R1 + 8, __arg0); }
Scheduler.Cycles += CPUTiming.ReadWordCycles(33700936u);
ctx.R0 = 33669301u;
{ uint __arg0 = ctx.R1;
Memory.Write32(ctx.R5 + 4, __arg0); }
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R5 + 8, __arg0); }
ctx.R0 = 0u;
uint __ta_56 = ctx.R5;
uint __tb_57 = 172u;
uint __tr_58 = __ta_56 + __tb_57;
ctx.N = ((__tr_58 >> 31) & 1) != 0;
ctx.Z = (__tr_58 << 0) == 0;
ctx.C = (__tr_58 < __ta_56);
ctx.V = ((((__ta_56 ^ __tr_58) & (__tb_57 ^ __tr_58)) >> 31) & 1) != 0;
ctx.R5 = __tr_58;
{ uint __arg0 = ctx.R0;
Memory.Write32(ctx.R5, __arg0); }
// Drops the local frame before popping the registers saved on entry.
ctx.R13 += 24u;
var __sp_59 = ctx.R13;
var __base_60 = __sp_59;
ctx.R3 = Memory.Read32(__base_60);
ctx.R4 = Memory.Read32(__base_60 + 4);
ctx.R5 = Memory.Read32(__base_60 + 8);
ctx.R6 = Memory.Read32(__base_60 + 12);
ctx.R7 = Memory.Read32(__base_60 + 16);
var __restore_61 = Memory.Read32(__base_60 + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_60, 6, false);
ctx.R13 = __sp_59 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(__restore_61, (__restore_61 & 1) != 0);
// A popped return address other than the entry LR is handled here. It goes to the matching label
// if it names one of this function's branch targets.
if ((__restore_61 & 0xFFFFFFFEu) != __ret_lr) {
var __ia_62 = __restore_61 & 0xFFFFFFFEu;
if (__ia_62 > 33700790u) { if (__ia_62 > 33700848u) { switch (__ia_62) { case 33700872u: goto L17; case 33700874u: goto L18; case 33700882u: goto L19; } } else { switch (__ia_62) { case 33700818u: goto L11; case 33700848u: goto L14; } } } else { if (__ia_62 > 33700762u) { switch (__ia_62) { case 33700772u: goto L6; case 33700790u: goto L8; } } else { switch (__ia_62) { case 33700730u: goto L3; case 33700762u: goto L5; } } }
// Any other address within 278 bytes of 0x02023B36 lies inside this function without naming a
// target, so it throws. 0x02023B40 gives a difference of 10, which is below 278.
if ((__restore_61 & 0xFFFFFFFEu) - 33700662 < 278) throw Recomp.JumpError("FUN_02023B34", 33700918u, __restore_61);
var __cr_63 = ctx.R14;
// Addresses outside this function are run through IndirectJump, and TailJump is given the LR from
// before that jump together with the entry return address.
Recomp.IndirectJump(ctx, __restore_61);
Recomp.TailJump(ctx, __cr_63, __ret_lr);
}
// Bit 5 of CPSR, the Thumb state, is taken from the low bit of the popped address. So 0x02023B35
// sets the bit, and an even address clears it.
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((__restore_61 & 1)) << 5), 0xFF);
} } }
