/*
 * Runs a Thumb routine against the guest CPU state in ctx and charges every fetch, jump and memory
 * burst to Scheduler.Cycles. R0 points to an object whose word at offset 12 points to a header.
 * The first two halfwords of that header pick one of three call sequences built from FUN_020D08F4,
 * FUN_020D0680, FUN_020D0674, FUN_020D0918 and FUN_020CFDA4. Next it compares up to ten halfwords
 * at header+8 with ten at object+16. If they differ, it calls FUN_0205221C once, calls
 * FUN_0205BAA8 for each non-zero header entry, and then calls FUN_0203C1A0 with both table
 * addresses. Both outcomes meet at FUN_020D093C. Every call sits between PushActiveCall and
 * PopActiveCall and is followed by a resume label, so an unwinding callee can make this method
 * return and later re-enter just after that call.
 */
using LibRecomp;
using System;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Original recompiled code. Lets call an original function instead of overriding it.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object pointer. It reads header halfwords at 0, 2, 4, 6 and 8
        /// through 26, and object halfwords at 16 through 34. Nothing sets R0 after the last call,
        /// so the caller gets whatever FUN_020D093C left in R0.
        /// </summary>
        public static void FUN_020B687C(RecompContext ctx) {
        NoteEntry(34302076);
        // Bit 0 (the Thumb marker) is cleared, so this value can be compared at exit with the
        // popped return address to tell a plain return from a redirected one.
        uint _return_address = ctx.R14 & 0xFFFFFFFE;
        // Each number is the address of a call site, and each label sits right after that call. On
        // re-entry with a resume pending, the first matching site skips the prologue and continues
        // there, using the registers already in ctx.
        if (HasPendingResume) { if (TakePendingResume(34302102)) goto L0; if (TakePendingResume(34302108)) goto L1; if (TakePendingResume(34302116)) goto L2; if (TakePendingResume(34302118)) goto L3; if (TakePendingResume(34302122)) goto L4; if (TakePendingResume(34302124)) goto L5; if (TakePendingResume(34302130)) goto L6; if (TakePendingResume(34302136)) goto L7; if (TakePendingResume(34302144)) goto L8; if (TakePendingResume(34302148)) goto L9; if (TakePendingResume(34302154)) goto L10; if (TakePendingResume(34302160)) goto L11; if (TakePendingResume(34302176)) goto L12; if (TakePendingResume(34302184)) goto L13; if (TakePendingResume(34302194)) goto L14; if (TakePendingResume(34302208)) goto L15; if (TakePendingResume(34302214)) goto L16; if (TakePendingResume(34302226)) goto L17; if (TakePendingResume(34302228)) goto L18; if (TakePendingResume(34302252)) goto L19; if (TakePendingResume(34302278)) goto L20; if (TakePendingResume(34302290)) goto L21; if (TakePendingResume(34302314)) goto L22; if (TakePendingResume(34302318)) goto L23; if (TakePendingResume(34302328)) goto L24; if (TakePendingResume(34302340)) goto L25; if (TakePendingResume(34302346)) goto L26; }
        Scheduler.Cycles += FetchCycles(34302048, 2) + FetchCycles(34302080, 4);
        // Events are serviced only at block starts like this one, once the accumulated cycles
        // reach Scheduler.NextEvent.
        NoteBlock(ctx, 34302076); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34302076);
        uint temp_sp_12 = ctx.R13;
        // Stores R1 to R7 and LR in ascending order at SP-32, and SP is lowered only afterwards.
        // The slots at SP and SP+4 (saved R1 and R2) are reused later as outgoing stack words.
        Memory.Write32(temp_sp_12 - 32, ctx.R1);
        Memory.Write32((temp_sp_12 - 32) + 4, ctx.R2);
        Memory.Write32((temp_sp_12 - 32) + 8, ctx.R3);
        Memory.Write32((temp_sp_12 - 32) + 12, ctx.R4);
        Memory.Write32((temp_sp_12 - 32) + 16, ctx.R5);
        Memory.Write32((temp_sp_12 - 32) + 20, ctx.R6);
        Memory.Write32((temp_sp_12 - 32) + 24, ctx.R7);
        Memory.Write32((temp_sp_12 - 32) + 28, ctx.R14);
        // The eight stores form one sequential burst, so the saving computed for them is taken
        // back off the cycle count.
        Scheduler.Cycles -= SequentialSaving(temp_sp_12 - 32, 8, true);
        ctx.R13 = temp_sp_12 - 32;
        // R5 keeps the object pointer for the whole method. The caller's R5 comes back from the
        // saved slot on exit.
        ctx.R5 = ctx.R0;
        ctx.R2 = Word(ctx.R5 + 12);
        // R1 = header[0]. Any non-zero value goes to L9; zero goes on to test header[2].
        ctx.R1 = Halfword(ctx.R2);
        uint sub_20B68C0_temp_a = ctx.R1;
        uint sub_20B68C0_temp_b = 0;
        uint sub_20B68C0_temp_result = sub_20B68C0_temp_a - sub_20B68C0_temp_b;
        ctx.Z = sub_20B68C0_temp_result == 0;
        ctx.C = sub_20B68C0_temp_a >= sub_20B68C0_temp_b;
        ctx.V = (((sub_20B68C0_temp_a ^ sub_20B68C0_temp_b) & (sub_20B68C0_temp_a ^ sub_20B68C0_temp_result)) & (1 << 31)) != 0;
        if (ctx.Z == false) {
        Scheduler.Cycles += JumpCycles(34302148);
        goto L9;
        }
        Scheduler.Cycles += FetchCycles(34302080, 4);
        // R4 = header[2]. The literal-pool load costs one word read.
        ctx.R4 = Halfword(ctx.R2 + 2);
        Scheduler.Cycles += ReadWordCycles(34302348);
        ctx.R1 = 65535;
        uint jumptable_20B68C0_temp_a = ctx.R4;
        uint jumptable_20B68C0_temp_b = ctx.R1;
        uint jumptable_20B68C0_temp_result = jumptable_20B68C0_temp_a - jumptable_20B68C0_temp_b;
        ctx.Z = jumptable_20B68C0_temp_result == 0;
        ctx.C = jumptable_20B68C0_temp_a >= jumptable_20B68C0_temp_b;
        ctx.V = (((jumptable_20B68C0_temp_a ^ jumptable_20B68C0_temp_b) & (jumptable_20B68C0_temp_a ^ jumptable_20B68C0_temp_result)) & (1 << 31)) != 0;
        // Only header[0] == 0 with header[2] == 0xFFFF falls through to the next sequence. Any
        // other header[2] goes to L5 and is passed on as an argument.
        if (ctx.Z == false) {
        Scheduler.Cycles += JumpCycles(34302124);
        goto L5;
        }
        Scheduler.Cycles += FetchCycles(34302080, 3);
        // R1 = 2 for FUN_020D08F4. R0 still holds the object pointer from entry.
        uint and_20B68E8_temp = 2;
        ctx.N = (int)and_20B68E8_temp < 0;
        ctx.Z = and_20B68E8_temp == 0;
        ctx.R1 = and_20B68E8_temp;
        Scheduler.Cycles += JumpCycles(34408692);
        // The link register gets the call-site address + 1. The set bit 0 marks a Thumb return,
        // and the same pattern is used before every call below.
        ctx.R14 = 34302103;
        PushActiveCall(34302102);
        Funcs.FUN_020D08F4(ctx);
        PopActiveCall();
        // If an unwind is in progress and cannot resume at this call site, the method returns at
        // once, leaving SP lowered and the saved registers on the stack.
        if (IsUnwinding && !TryResumeAt(34302102)) return;
L0:
        Scheduler.Cycles += FetchCycles(34302080, 3);
        uint movs_20B68F6_temp = 0;
        ctx.N = (int)movs_20B68F6_temp < 0;
        ctx.Z = movs_20B68F6_temp == 0;
        // R1 = 0, and R0 is the value FUN_020D08F4 returned, so that result is handed on to
        // FUN_020D0680.
        ctx.R1 = movs_20B68F6_temp;
        Scheduler.Cycles += JumpCycles(34408064);
        ctx.R14 = 34302109;
        PushActiveCall(34302108);
        Funcs.FUN_020D0680(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302108)) return;
L1:
        Scheduler.Cycles += FetchCycles(34302080, 2) + FetchCycles(34302112, 2);
        uint add_20B6900_temp_a = ctx.R5;
        uint add_20B6900_temp_b = 0;
        uint add_20B6900_temp_result = add_20B6900_temp_a + add_20B6900_temp_b;
        ctx.C = add_20B6900_temp_result < add_20B6900_temp_a;
        ctx.V = (((add_20B6900_temp_a ^ add_20B6900_temp_result) & (add_20B6900_temp_b ^ add_20B6900_temp_result)) & (1 << 31)) != 0;
        // Adding 0 to R5 copies the object pointer back into R0, since the previous call's result
        // replaced it.
        ctx.R0 = add_20B6900_temp_result;
        uint and_20B6906_temp = 2;
        ctx.N = (int)and_20B6906_temp < 0;
        ctx.Z = and_20B6906_temp == 0;
        ctx.R1 = and_20B6906_temp;
        Scheduler.Cycles += JumpCycles(34408692);
        ctx.R14 = 34302117;
        PushActiveCall(34302116);
        Funcs.FUN_020D08F4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302116)) return;
L2:
        Scheduler.Cycles += FetchCycles(34302112, 1);
        uint movs_20B690A_temp = 0;
        ctx.N = (int)movs_20B690A_temp < 0;
        ctx.Z = movs_20B690A_temp == 0;
        // R1 = 0 is the second argument for the shared FUN_020D0674 call at L3. The header[2] path
        // reaches L3 with R1 = 1 instead.
        ctx.R1 = movs_20B690A_temp;
// Shared tail of both header[0] == 0 branches. R0 is the latest FUN_020D08F4 result and R1 is 0 or
// 1.
L3:
        Scheduler.Cycles += FetchCycles(34302112, 2);
        NoteBlock(ctx, 34302118); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34302118);
        Scheduler.Cycles += JumpCycles(34408052);
        ctx.R14 = 34302123;
        PushActiveCall(34302122);
        Funcs.FUN_020D0674(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302122)) return;
L4:
        Scheduler.Cycles += FetchCycles(34302112, 1);
        // Both header[0] == 0 branches then go to the table comparison at L15.
        Scheduler.Cycles += JumpCycles(34302208);
        goto L15;
L5:
        Scheduler.Cycles += FetchCycles(34302112, 3);
        uint and_20B6932_temp = 2;
        ctx.N = (int)and_20B6932_temp < 0;
        ctx.Z = and_20B6932_temp == 0;
        ctx.R1 = and_20B6932_temp;
        Scheduler.Cycles += JumpCycles(34408692);
        ctx.R14 = 34302131;
        PushActiveCall(34302130);
        Funcs.FUN_020D08F4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302130)) return;
L6:
        Scheduler.Cycles += FetchCycles(34302112, 3);
        uint add_20B6938_temp_a = ctx.R4;
        uint add_20B6938_temp_b = 0;
        uint add_20B6938_temp_result = add_20B6938_temp_a + add_20B6938_temp_b;
        ctx.N = (int)add_20B6938_temp_result < 0;
        ctx.Z = add_20B6938_temp_result == 0;
        ctx.C = add_20B6938_temp_result < add_20B6938_temp_a;
        ctx.V = (((add_20B6938_temp_a ^ add_20B6938_temp_result) & (add_20B6938_temp_b ^ add_20B6938_temp_result)) & (1 << 31)) != 0;
        // R1 = header[2], the value kept in R4, passed with FUN_020D08F4's result in R0.
        ctx.R1 = add_20B6938_temp_result;
        Scheduler.Cycles += JumpCycles(34408064);
        ctx.R14 = 34302137;
        PushActiveCall(34302136);
        Funcs.FUN_020D0680(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302136)) return;
L7:
        Scheduler.Cycles += FetchCycles(34302112, 4);
        uint add_20B6940_temp_a = ctx.R5;
        uint add_20B6940_temp_b = 0;
        uint add_20B6940_temp_result = add_20B6940_temp_a + add_20B6940_temp_b;
        ctx.C = add_20B6940_temp_result < add_20B6940_temp_a;
        ctx.V = (((add_20B6940_temp_a ^ add_20B6940_temp_result) & (add_20B6940_temp_b ^ add_20B6940_temp_result)) & (1 << 31)) != 0;
        ctx.R0 = add_20B6940_temp_result;
        uint and_20B6946_temp = 2;
        ctx.N = (int)and_20B6946_temp < 0;
        ctx.Z = and_20B6946_temp == 0;
        ctx.R1 = and_20B6946_temp;
        Scheduler.Cycles += JumpCycles(34408692);
        ctx.R14 = 34302145;
        PushActiveCall(34302144);
        Funcs.FUN_020D08F4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302144)) return;
L8:
        Scheduler.Cycles += FetchCycles(34302144, 2);
        uint and_20B694C_temp = 1;
        ctx.N = (int)and_20B694C_temp < 0;
        ctx.Z = and_20B694C_temp == 0;
        // R1 = 1 distinguishes this branch when it joins the FUN_020D0674 call at L3.
        ctx.R1 = and_20B694C_temp;
        Scheduler.Cycles += JumpCycles(34302118);
        goto L3;
L9:
        Scheduler.Cycles += FetchCycles(34302144, 3);
        uint tst_20B6954_temp = 2;
        ctx.N = (int)tst_20B6954_temp < 0;
        ctx.Z = tst_20B6954_temp == 0;
        ctx.R1 = tst_20B6954_temp;
        Scheduler.Cycles += JumpCycles(34408692);
        ctx.R14 = 34302155;
        PushActiveCall(34302154);
        Funcs.FUN_020D08F4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302154)) return;
L10:
        Scheduler.Cycles += FetchCycles(34302144, 3);
        uint and_20B695A_temp = 0;
        ctx.N = (int)and_20B695A_temp < 0;
        ctx.Z = and_20B695A_temp == 0;
        // R1 = 0 with FUN_020D08F4's result in R0.
        ctx.R1 = and_20B695A_temp;
        Scheduler.Cycles += JumpCycles(34408052);
        ctx.R14 = 34302161;
        PushActiveCall(34302160);
        Funcs.FUN_020D0674(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302160)) return;
L11:
        Scheduler.Cycles += FetchCycles(34302144, 4);
        // The header pointer is read again from object+12. Only a header[0] of exactly 1 continues
        // to the FUN_020D0918 calls; anything else skips to the comparison.
        ctx.R4 = Word(ctx.R5 + 12);
        ctx.R0 = Halfword(ctx.R4);
        ctx.Z = (ctx.R0 - 1) == 0;
        if (ctx.Z == false) {
        Scheduler.Cycles += JumpCycles(34302208);
        goto L15;
        }
        Scheduler.Cycles += FetchCycles(34302144, 4);
        uint add_20B696A_temp_a = ctx.R5;
        uint add_20B696A_temp_b = 0;
        uint add_20B696A_temp_result = add_20B696A_temp_a + add_20B696A_temp_b;
        ctx.C = add_20B696A_temp_result < add_20B696A_temp_a;
        ctx.V = (((add_20B696A_temp_a ^ add_20B696A_temp_result) & (add_20B696A_temp_b ^ add_20B696A_temp_result)) & (1 << 31)) != 0;
        ctx.R0 = add_20B696A_temp_result;
        uint and_20B6970_temp = 3;
        ctx.N = (int)and_20B6970_temp < 0;
        ctx.Z = and_20B6970_temp == 0;
        // R1 = 3 for FUN_020D0918, with the object pointer in R0.
        ctx.R1 = and_20B6970_temp;
        Scheduler.Cycles += JumpCycles(34408728);
        ctx.R14 = 34302177;
        PushActiveCall(34302176);
        Funcs.FUN_020D0918(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302176)) return;
L12:
        Scheduler.Cycles += FetchCycles(34302176, 4);
        uint ldr_20B6974_offset = 6;
        ctx.N = (int)ldr_20B6974_offset < 0;
        ctx.Z = ldr_20B6974_offset == 0;
        ctx.R1 = ldr_20B6974_offset;
        // R1 = header[6], sign-extended, passed to FUN_020CFDA4 with FUN_020D0918's result in R0.
        ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
        Scheduler.Cycles += JumpCycles(34405796);
        ctx.R14 = 34302185;
        PushActiveCall(34302184);
        Funcs.FUN_020CFDA4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302184)) return;
L13:
        Scheduler.Cycles += FetchCycles(34302176, 5);
        uint add_20B697C_temp_a = ctx.R5;
        uint add_20B697C_temp_b = 0;
        uint add_20B697C_temp_result = add_20B697C_temp_a + add_20B697C_temp_b;
        ctx.C = add_20B697C_temp_result < add_20B697C_temp_a;
        ctx.V = (((add_20B697C_temp_a ^ add_20B697C_temp_result) & (add_20B697C_temp_b ^ add_20B697C_temp_result)) & (1 << 31)) != 0;
        ctx.R0 = add_20B697C_temp_result;
        ctx.R1 = 4;
        uint movs_20B6980_temp = 4;
        ctx.N = (int)movs_20B6980_temp < 0;
        ctx.Z = movs_20B6980_temp == 0;
        ctx.R4 = movs_20B6980_temp;
        Scheduler.Cycles += JumpCycles(34408728);
        ctx.R14 = 34302195;
        PushActiveCall(34302194);
        Funcs.FUN_020D0918(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302194)) return;
L14:
        Scheduler.Cycles += FetchCycles(34302176, 7);
        ctx.R1 = Word(ctx.R5 + 12);
        // The header pointer is read again and header[4] is loaded as a signed halfword.
        ctx.R1 = SignedHalfword(ctx.R1 + ctx.R4);
        uint sub_20B698A_temp_a = ctx.R1;
        uint sub_20B698A_temp_b = 1;
        uint sub_20B698A_temp_result = sub_20B698A_temp_a - sub_20B698A_temp_b;
        ctx.V = (((sub_20B698A_temp_a ^ sub_20B698A_temp_b) & (sub_20B698A_temp_a ^ sub_20B698A_temp_result)) & (1 << 31)) != 0;
        ctx.R1 = sub_20B698A_temp_result;
        ctx.R1 = ctx.R1 << 16;
        // Shifting left 16 and then arithmetic right 16 sign-extends header[4] - 1 to 16 bits. For
        // example, 5 gives 4, and -32768 gives -32769, which wraps to 32767.
        uint asr_20B698E_temp = (uint)((int)ctx.R1 >> 16);
        ctx.N = (int)asr_20B698E_temp < 0;
        ctx.Z = asr_20B698E_temp == 0;
        ctx.C = (ctx.R1 & (1 << 15)) != 0;
        ctx.R1 = asr_20B698E_temp;
        Scheduler.Cycles += JumpCycles(34405796);
        ctx.R14 = 34302209;
        PushActiveCall(34302208);
        Funcs.FUN_020CFDA4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302208)) return;
L15:
        Scheduler.Cycles += FetchCycles(34302208, 3);
        // R0 is the "tables differ" result, starting at 0, and R1 is the entry index starting at
        // 0.
        ctx.R0 = 0;
        ctx.R1 = 0;
        Scheduler.Cycles += JumpCycles(34302228);
        goto L18;
L16:
        Scheduler.Cycles += FetchCycles(34302208, 4);
        NoteBlock(ctx, 34302214); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34302214);
        // R3 held index*2, so this loads object[16 + 2*index]. R2 is header[8 + 2*index].
        ctx.R3 = ctx.R5 + ctx.R3;
        ctx.R3 = Halfword(ctx.R3 + 16);
        ctx.Z = (ctx.R3 - ctx.R2) == 0;
        // Equal entries move to the next index. The first mismatch sets R0 = 1 and leaves the
        // loop.
        if (ctx.Z == true) {
        Scheduler.Cycles += JumpCycles(34302226);
        goto L17;
        }
        Scheduler.Cycles += FetchCycles(34302208, 2);
        ctx.R0 = 1;
        Scheduler.Cycles += JumpCycles(34302252);
        goto L19;
L17:
        Scheduler.Cycles += FetchCycles(34302208, 1);
        ctx.R1 = ctx.R1 + 1;
L18:
        Scheduler.Cycles += FetchCycles(34302208, 2);
        uint cmp_20B69B4_temp_a = ctx.R1;
        uint cmp_20B69B4_temp_b = 10;
        uint cmp_20B69B4_temp_result = cmp_20B69B4_temp_a - cmp_20B69B4_temp_b;
        ctx.N = (int)cmp_20B69B4_temp_result < 0;
        ctx.V = (((cmp_20B69B4_temp_a ^ cmp_20B69B4_temp_b) & (cmp_20B69B4_temp_a ^ cmp_20B69B4_temp_result)) & (1 << 31)) != 0;
        // The compare with 10 is signed (N == V), so the loop stops once the index reaches 10
        // without a difference, with R0 = 0.
        if (ctx.N == ctx.V) {
        Scheduler.Cycles += JumpCycles(34302252);
        goto L19;
        }
        Scheduler.Cycles += FetchCycles(34302208, 4) + FetchCycles(34302240, 2);
        ctx.R2 = Word(ctx.R5 + 12);
        // R3 = index*2 is the byte offset shared by the header table at +8 and the object table at
        // +16.
        ctx.R3 = ctx.R1 << 1;
        ctx.R2 = ctx.R2 + ctx.R3;
        ctx.R2 = Halfword(ctx.R2 + 8);
        uint cmp_20B69BE_temp = ctx.R2;
        ctx.Z = cmp_20B69BE_temp == 0;
        // A non-zero header entry is always compared at L16.
        if (ctx.Z == false) {
        Scheduler.Cycles += JumpCycles(34302214);
        goto L16;
        }
        Scheduler.Cycles += FetchCycles(34302240, 4);
        ctx.R4 = ctx.R5 + ctx.R3;
        ctx.R4 = Halfword(ctx.R4 + 16);
        uint cmp_20B69C6_temp = ctx.R4;
        ctx.Z = cmp_20B69C6_temp == 0;
        // When the header entry is zero, a non-zero object entry also goes to L16, where it cannot
        // equal R2 and so counts as a difference. If both are zero, the loop ends early with R0
        // unchanged. Example: header [5,7,0] against object [5,7,0] stops at index 2 with R0 = 0,
        // while [5,8] against [5,7] sets R0 = 1 at index 1.
        if (ctx.Z == false) {
        Scheduler.Cycles += JumpCycles(34302214);
        goto L16;
        }
L19:
        Scheduler.Cycles += FetchCycles(34302240, 2);
        uint cmp_20B69CE_temp_a = ctx.R0;
        uint cmp_20B69CE_temp_b = 0;
        uint cmp_20B69CE_temp_result = cmp_20B69CE_temp_a - cmp_20B69CE_temp_b;
        ctx.Z = cmp_20B69CE_temp_result == 0;
        ctx.C = cmp_20B69CE_temp_a >= cmp_20B69CE_temp_b;
        ctx.V = (((cmp_20B69CE_temp_a ^ cmp_20B69CE_temp_b) & (cmp_20B69CE_temp_a ^ cmp_20B69CE_temp_result)) & (1 << 31)) != 0;
        // R0 == 0 (no difference) skips FUN_0205221C, the per-entry loop and FUN_0203C1A0, and
        // goes straight to FUN_020D093C.
        if (ctx.Z == true) {
        Scheduler.Cycles += JumpCycles(34302340);
        goto L25;
        }
        Scheduler.Cycles += FetchCycles(34302240, 8) + FetchCycles(34302272, 3);
        ctx.R0 = 16;
        // The stack words at SP and SP+4 receive 16 and 0 for this call, next to R1 = 49, R2 = 14
        // and R3 = 160.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R4 = 0;
        Scheduler.Cycles += ReadWordCycles(34302352);
        ctx.R0 = 34741492;
        Memory.Write32(ctx.R13 + 4, ctx.R4);
        ctx.R0 = Word(ctx.R0 + 72);
        ctx.R1 = 49;
        ctx.R2 = 14;
        uint movs_20B69F0_temp = 160;
        ctx.N = (int)movs_20B69F0_temp < 0;
        ctx.Z = movs_20B69F0_temp == 0;
        ctx.R3 = movs_20B69F0_temp;
        Scheduler.Cycles += JumpCycles(33890844);
        ctx.R14 = 34302279;
        PushActiveCall(34302278);
        Funcs.FUN_0205221C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302278)) return;
L20:
        Scheduler.Cycles += FetchCycles(34302272, 6);
        Scheduler.Cycles += ReadWordCycles(34302352);
        ctx.R0 = 34741492;
        ctx.R6 = Word(ctx.R5 + 12);
        ctx.R0 = Word(ctx.R0 + 72);
        ctx.R6 = ctx.R6 + 8;
        ctx.R7 = Word(ctx.R0 + 20);
        Scheduler.Cycles += JumpCycles(34302318);
        goto L23;
L21:
        Scheduler.Cycles += FetchCycles(34302272, 7) + FetchCycles(34302304, 5);
        NoteBlock(ctx, 34302290); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34302290);
        ctx.R0 = 14;
        // The stack words become 14 and 1 for each FUN_0205BAA8 call.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = 1;
        Memory.Write32(ctx.R13 + 4, ctx.R0);
        Scheduler.Cycles += ReadWordCycles(34302352);
        ctx.R1 = 34741492;
        ctx.R3 = ctx.R4 << 4;
        ctx.R1 = Word(ctx.R1 + 72);
        ctx.R0 = ctx.R7;
        ctx.R1 = Word(ctx.R1 + 16);
        uint add_20B6A02_temp_a = ctx.R3;
        uint add_20B6A02_temp_b = 49;
        uint add_20B6A02_temp_result = add_20B6A02_temp_a + add_20B6A02_temp_b;
        ctx.N = (int)add_20B6A02_temp_result < 0;
        ctx.Z = add_20B6A02_temp_result == 0;
        ctx.C = add_20B6A02_temp_result < add_20B6A02_temp_a;
        ctx.V = (((add_20B6A02_temp_a ^ add_20B6A02_temp_result) & (add_20B6A02_temp_b ^ add_20B6A02_temp_result)) & (1 << 31)) != 0;
        ctx.R3 = add_20B6A02_temp_result;
        Scheduler.Cycles += JumpCycles(33929896);
        ctx.R14 = 34302315;
        PushActiveCall(34302314);
        Funcs.FUN_0205BAA8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302314)) return;
L22:
        Scheduler.Cycles += FetchCycles(34302304, 2);
        // R4 counts entries and R6 moves to the next halfword.
        ctx.R4 = ctx.R4 + 1;
        ctx.R6 = ctx.R6 + 2;
L23:
        Scheduler.Cycles += FetchCycles(34302304, 3);
        ctx.R2 = Halfword(ctx.R6);
        uint cmp_20B6A20_temp = ctx.R2;
        ctx.Z = cmp_20B6A20_temp == 0;
        // The loop stops at the first zero header entry or after index 9 (signed test below), so
        // at most ten FUN_0205BAA8 calls are made.
        if (ctx.Z == true) {
        Scheduler.Cycles += JumpCycles(34302328);
        goto L24;
        }
        Scheduler.Cycles += FetchCycles(34302304, 2);
        uint cmp_20B6A2A_temp_a = ctx.R4;
        uint cmp_20B6A2A_temp_b = 10;
        uint cmp_20B6A2A_temp_result = cmp_20B6A2A_temp_a - cmp_20B6A2A_temp_b;
        ctx.N = (int)cmp_20B6A2A_temp_result < 0;
        ctx.V = (((cmp_20B6A2A_temp_a ^ cmp_20B6A2A_temp_b) & (cmp_20B6A2A_temp_a ^ cmp_20B6A2A_temp_result)) & (1 << 31)) != 0;
        if (ctx.N != ctx.V) {
        Scheduler.Cycles += JumpCycles(34302290);
        goto L21;
        }
L24:
        Scheduler.Cycles += FetchCycles(34302304, 4) + FetchCycles(34302336, 2);
        ctx.R1 = Word(ctx.R5 + 12);
        ctx.R0 = ctx.R5;
        // R0 = object+16 and R1 = header+8, the addresses of the two tables just compared.
        ctx.R0 = ctx.R0 + 16;
        uint add_20B6A36_temp_a = ctx.R1;
        uint add_20B6A36_temp_b = 8;
        uint add_20B6A36_temp_result = add_20B6A36_temp_a + add_20B6A36_temp_b;
        ctx.N = (int)add_20B6A36_temp_result < 0;
        ctx.Z = add_20B6A36_temp_result == 0;
        ctx.C = add_20B6A36_temp_result < add_20B6A36_temp_a;
        ctx.V = (((add_20B6A36_temp_a ^ add_20B6A36_temp_result) & (add_20B6A36_temp_b ^ add_20B6A36_temp_result)) & (1 << 31)) != 0;
        ctx.R1 = add_20B6A36_temp_result;
        Scheduler.Cycles += JumpCycles(33800608);
        ctx.R14 = 34302341;
        PushActiveCall(34302340);
        Funcs.FUN_0203C1A0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302340)) return;
L25:
        Scheduler.Cycles += FetchCycles(34302336, 3);
        uint add_20B6A3A_temp_a = ctx.R5;
        uint add_20B6A3A_temp_b = 0;
        uint add_20B6A3A_temp_result = add_20B6A3A_temp_a + add_20B6A3A_temp_b;
        ctx.N = (int)add_20B6A3A_temp_result < 0;
        ctx.Z = add_20B6A3A_temp_result == 0;
        ctx.C = add_20B6A3A_temp_result < add_20B6A3A_temp_a;
        ctx.V = (((add_20B6A3A_temp_a ^ add_20B6A3A_temp_result) & (add_20B6A3A_temp_b ^ add_20B6A3A_temp_result)) & (1 << 31)) != 0;
        // Adding 0 copies the object pointer into R0 for FUN_020D093C. Both the equal and the
        // differing paths reach this call.
        ctx.R0 = add_20B6A3A_temp_result;
        Scheduler.Cycles += JumpCycles(34408764);
        ctx.R14 = 34302347;
        PushActiveCall(34302346);
        Funcs.FUN_020D093C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34302346)) return;
L26:
        Scheduler.Cycles += 1 + FetchCycles(34302336, 1);
        uint temp_sp_14 = ctx.R13;
        uint temp_9 = temp_sp_14;
        // R1 and R2 are reloaded from the slots that served as stack words. If FUN_0205221C ran,
        // they come back holding the last values stored there, not the entry values.
        ctx.R1 = Memory.Read32(temp_9);
        ctx.R2 = Memory.Read32(temp_9 + 4);
        ctx.R3 = Memory.Read32(temp_9 + 8);
        ctx.R4 = Memory.Read32(temp_9 + 12);
        ctx.R5 = Memory.Read32(temp_9 + 16);
        ctx.R6 = Memory.Read32(temp_9 + 20);
        ctx.R7 = Memory.Read32(temp_9 + 24);
        uint _pop_return = Memory.Read32(temp_9 + 28);
        // The eight-word reload is also a single burst, so its sequential saving is subtracted.
        Scheduler.Cycles -= SequentialSaving(temp_9, 8, false);
        ctx.R13 = temp_sp_14 + 32;
        Scheduler.Cycles += JumpCycles(_pop_return, (_pop_return & 1) != 0);
        // A popped address that differs from the entry LR is first matched against this method's
        // labels. An address inside the method that matches no label throws JumpError. Any other
        // address is run through IndirectJump and then TailJump, which is handed the original
        // return address.
        if ((_pop_return & 0xFFFFFFFE) != _return_address) { switch (_pop_return & 0xFFFFFFFE) {case 34302118: goto L3;case 34302124: goto L5;case 34302148: goto L9;case 34302208: goto L15;case 34302214: goto L16;case 34302226: goto L17;case 34302228: goto L18;case 34302252: goto L19;case 34302290: goto L21;case 34302318: goto L23;case 34302328: goto L24;case 34302340: goto L25;} if ((_pop_return & 0xFFFFFFFE) >= 0x020B687E && (_pop_return & 0xFFFFFFFE) < 0x020B6994) throw JumpError("FUN_020B687C", 0x020B698A, _pop_return); uint saved_lr = ctx.R14; IndirectJump(ctx, _pop_return); TailJump(ctx, saved_lr, _return_address);}
        // CPSR bit 5 (the Thumb state) is set from bit 0 of the popped address, so an even address
        // leaves Thumb state.
        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pop_return & 1) << 5, 255);
        }
    }
}
