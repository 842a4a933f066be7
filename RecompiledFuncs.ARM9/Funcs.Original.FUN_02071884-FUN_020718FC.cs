/*
 * Three guest ARM9 routines run against a shared register context, and each one charges fetch and
 * jump cycles to the scheduler and handles due events at block starts. FUN_02071884 scans four
 * word slots at offset 0x38 of the object in R0. It fills the first zero slot with a value built
 * from two helper calls, optionally passed through FUN_020BE744, and then increments the word at
 * R1. FUN_020718E8 reorders its two arguments and jumps on to the fixed address 0x02071729.
 * FUN_020718FC fills stack buffers through FUN_020326DC and FUN_02032774, walking entries until a
 * halfword equals R1 or a flag bit ends the walk. The two framed routines can re-enter at a saved
 * resume label, and they return by popping a return address that is either the caller's or is
 * dispatched onward.
 */
using NTRModern.ARM9;
using System;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

    /// <summary>
    /// Address: 0x02071884
    /// </summary>
    public static void FUN_02071884(RecompContext ctx) {
        NoteEntry(0x02071884);
        // R8 holds the caller's return address with bit 0 cleared; the epilogue compares the
        // popped return address with it to tell a plain return from any other jump.
        uint R8 = ctx.R14 & ~1u;
        // With a resume pending, control re-enters at the label for the saved address and skips
        // the prologue, so the frame already on the guest stack is reused.
        if (HasPendingResume) {
            if (TakePendingResume(0x02071896)) goto label_02071896;
            if (TakePendingResume(0x020718A6)) goto label_020718A6;
            if (TakePendingResume(0x020718AC)) goto label_020718AC;
            if (TakePendingResume(0x020718CE)) goto label_020718CE;
            if (TakePendingResume(0x020718D0)) goto label_020718D0;
            if (TakePendingResume(0x020718DC)) goto label_020718DC;
            if (TakePendingResume(0x020718DE)) goto label_020718DE;
            if (TakePendingResume(0x020718E2)) goto label_020718E2;
        }
        // A block's cycles are charged before its work, and events are handled once the count
        // reaches the next scheduled event, so timing side effects fall on block boundaries.
        Scheduler.Cycles += FetchCycles(0x02071880, 9, true);
        NoteBlock(ctx, 0x02071884);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x02071884);
        }
        // The prologue stores R3–R7 and R14 in ascending order at SP-0x18, which matches the
        // six-word pop in the epilogue; SequentialSaving lowers the charge for the burst.
        uint R5 = ctx.R13;
        uint R4 = R5 + 0xFFFFFFE8;
        Write32(R4, ctx.R3);
        Write32(R4 + 0x4, ctx.R4);
        Write32(R4 + 0x8, ctx.R5);
        Write32(R4 + 0xC, ctx.R6);
        Write32(R4 + 0x10, ctx.R7);
        Write32(R4 + 0x14, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(R4, 6, true);
        ctx.R13 = R5 + 0xFFFFFFE8;
        // A further 0x10 bytes hold the two stack arguments for FUN_020BE744 at SP and SP+4, plus
        // the incoming R2 and R3 saved at SP+8 and SP+12.
        ctx.R13 -= 0x10;
        // R5 keeps the object pointer and R6 the pointer to the counter word, both in registers
        // this routine saved.
        ctx.R6 = ctx.R1;
        ctx.R5 = ctx.R0;
        Write32(ctx.R13 + 8, ctx.R2);
        Write32(ctx.R13 + 12, ctx.R3);
        // R4 is the result, 0 unless a slot is filled, and R1 is the slot index starting at 0;
        // entry goes straight to the bound check.
        ctx.R4 = 0;
        ctx.R1 = 0;
        Scheduler.Cycles += JumpCycles(0x020718DE, true);
        goto label_020718DE;
    label_02071896:
        Scheduler.Cycles += FetchCycles(0x02071880, 5, true);
        NoteBlock(ctx, 0x02071896);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x02071896);
        }
        // R7 holds the slot offset through the calls; for example, index 2 gives R7 = 8 and the
        // slot word at object+0x40.
        ctx.R7 = ctx.R1 << 2;
        ctx.R0 = ctx.R5 + ctx.R7;
        ctx.R0 = Word(ctx.R0 + 0x38);
        uint S5 = ctx.R0;
        uint S6 = 0;
        uint S7 = S5 - S6;
        // Subtracting 0 sets the flags as a compare with zero does; V can only be set when the
        // operands differ in sign, which never happens with 0.
        ctx.Z = S7 == 0;
        ctx.C = S5 >= S6;
        ctx.V = ((S5 ^ S6) & (S5 ^ S7)) >> 31 != 0;
        // A non-zero slot is occupied, so the scan moves on to the next index.
        if (ctx.Z == false) {
            Scheduler.Cycles += JumpCycles(0x020718DC, true);
            goto label_020718DC;
        }
        Scheduler.Cycles += FetchCycles(0x020718A0, 3, true);
        uint S0 = 0xF8;
        ctx.N = S0 >> 31 != 0;
        ctx.Z = S0 == 0;
        ctx.R0 = S0;
        Scheduler.Cycles += JumpCycles(0x02026998, true);
        // R14 gets the return address with bit 0 set, so the callee returns in Thumb state; the
        // active-call record marks this call site for unwinding.
        ctx.R14 = 0x020718A7;
        PushActiveCall(0x020718A6);
        Funcs.FUN_02026998(ctx);
        PopActiveCall();
        // If an unwind cannot resume at this call site, the function returns at once and leaves
        // its frame on the guest stack.
        if (IsUnwinding && !TryResumeAt(0x020718A6)) {
            return;
        }
    label_020718A6:
        Scheduler.Cycles += FetchCycles(0x020718A0, 3, true);
        // Adding 0 copies FUN_02026998's result into R4 while setting N and Z as a flag-setting
        // move does.
        uint S2 = ctx.R0;
        uint S3 = 0;
        uint S1 = S2 + S3;
        ctx.N = S1 >> 31 != 0;
        ctx.Z = S1 == 0;
        ctx.C = S1 < S2;
        ctx.V = ((S2 ^ S1) & (S3 ^ S1)) >> 31 != 0;
        ctx.R4 = S1;
        Scheduler.Cycles += JumpCycles(0x02026E04, true);
        ctx.R14 = 0x020718AD;
        PushActiveCall(0x020718AC);
        Funcs.FUN_02026E04(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020718AC)) {
            return;
        }
    label_020718AC:
        Scheduler.Cycles += FetchCycles(0x020718A0, 6, true);
        // 0xF8 and 1 go into the first two words at the address FUN_02026E04 returned, whether or
        // not R4 is zero.
        ctx.R1 = 0xF8;
        Write32(ctx.R0, ctx.R1);
        ctx.R1 = 1;
        Write32(ctx.R0 + 0x4, ctx.R1);
        // When FUN_02026998 returned 0, FUN_020BE744 is skipped and 0 is stored in the slot.
        uint S2c = ctx.R4;
        ctx.Z = S2c == 0;
        if (ctx.Z == true) {
            Scheduler.Cycles += JumpCycles(0x020718D0, true);
            goto label_020718D0;
        }
        Scheduler.Cycles += FetchCycles(0x020718A0, 4, true) + FetchCycles(0x020718C0, 7, true);
        // For FUN_020BE744, the saved R2 and R3 become the stack arguments, R0 is the first
        // result, R1 the word at object+0xC, R2 object+0x10 and R3 the counter pointer.
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R2 = ctx.R5;
        Write32(ctx.R13, ctx.R0);
        ctx.R0 = Word(ctx.R13 + 12);
        ctx.R2 += 0x10;
        Write32(ctx.R13 + 4, ctx.R0);
        ctx.R1 = Word(ctx.R5 + 12);
        ctx.R0 = ctx.R4;
        uint S5b = ctx.R6;
        uint S6b = 0;
        uint S7b = S5b + S6b;
        ctx.N = S7b >> 31 != 0;
        ctx.Z = S7b == 0;
        ctx.C = S7b < S5b;
        ctx.V = ((S5b ^ S7b) & (S6b ^ S7b)) >> 31 != 0;
        ctx.R3 = S7b;
        Scheduler.Cycles += JumpCycles(0x020BE744, true);
        ctx.R14 = 0x020718CF;
        PushActiveCall(0x020718CE);
        Funcs.FUN_020BE744(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020718CE)) {
            return;
        }
    label_020718CE:
        Scheduler.Cycles += FetchCycles(0x020718C0, 1, true);
        // The FUN_020BE744 result replaces R4 and becomes both the slot value and the return
        // value.
        ctx.R4 = ctx.R0;
    label_020718D0:
        Scheduler.Cycles += FetchCycles(0x020718C0, 6, true);
        // R5 is advanced by 0x38 before indexing, so the store lands at object+0x38+index*4, the
        // slot tested above; the counter word is then incremented even when R4 is 0.
        ctx.R5 += 0x38;
        Write32(ctx.R5 + ctx.R7, ctx.R4);
        ctx.R0 = Word(ctx.R6);
        ctx.R0 = ctx.R0 + 1;
        Write32(ctx.R6, ctx.R0);
        Scheduler.Cycles += JumpCycles(0x020718E2, true);
        goto label_020718E2;
    label_020718DC:
        Scheduler.Cycles += FetchCycles(0x020718C0, 1, true);
        ctx.R1 = ctx.R1 + 1;
    label_020718DE:
        Scheduler.Cycles += FetchCycles(0x020718C0, 1, true) + FetchCycles(0x020718E0, 1, true);
        // An unsigned compare with 4 sends indices 0–3 back to the slot test; at 4 the scan ends
        // with R4 still 0, so 0 is returned when all four slots are occupied.
        uint S1c = ctx.R1;
        uint S2d = 4;
        ctx.C = S1c >= S2d;
        if (ctx.C == false) {
            Scheduler.Cycles += JumpCycles(0x02071896, true);
            goto label_02071896;
        }
    label_020718E2:
        uint R14;
        uint target;
        do {
            // R0 gets R4 as the return value, the 0x10-byte area is dropped, and the six saved
            // words are reloaded, the last being the return address.
            Scheduler.Cycles += 1 + FetchCycles(0x020718E0, 3, true);
            uint R0 = ctx.R4;
            uint R1 = 0;
            uint R0b = R0 + R1;
            ctx.N = R0b >> 31 != 0;
            ctx.Z = R0b == 0;
            ctx.C = R0b < R0;
            ctx.V = ((R0 ^ R0b) & (R1 ^ R0b)) >> 31 != 0;
            ctx.R0 = R0b;
            ctx.R13 += 0x10;
            uint R13a = ctx.R13;
            uint R13b = R13a;
            ctx.R3 = Read32(R13b);
            ctx.R4 = Read32(R13b + 0x4);
            ctx.R5 = Read32(R13b + 0x8);
            ctx.R6 = Read32(R13b + 0xC);
            ctx.R7 = Read32(R13b + 0x10);
            R14 = Read32(R13b + 0x14);
            Scheduler.Cycles -= SequentialSaving(R13b, 6, false);
            ctx.R13 = R13a + 0x18;
            Scheduler.Cycles += JumpCycles(R14, (R14 & 0x1) != 0);
            // A return to the caller's address exits; any other popped address inside this
            // function is dispatched to its label, and 0x020718E2 repeats the epilogue.
            if ((R14 & ~1u) == R8) {
                goto label_exit;
            }
            target = R14 & ~1u;
            switch (target) {
                case 0x02071896: goto label_02071896;
                case 0x020718D0: goto label_020718D0;
                case 0x020718DC: goto label_020718DC;
                case 0x020718DE: goto label_020718DE;
            }
        } while (target == 0x020718E2);
        // Other addresses in 0x02071886–0x020718E7 are errors; lower addresses wrap to large
        // values, and 0x020718E8 gives exactly 0x62, so the next function passes.
        if ((R14 & ~1u) - 0x02071886 < 0x62u) throw JumpError($"FUN_02071884", 0x020718E6u, R14);
        uint S14b = ctx.R14;
        // Outside targets go through IndirectJump, and TailJump is then given the link register
        // captured before the jump together with R8.
        IndirectJump(ctx, R14);
        TailJump(ctx, S14b, R8);
    // The CPSR T bit (bit 5) is set from bit 0 of the return address, so a Thumb address leaves
    // the core in Thumb state and an ARM one clears it.
    label_exit:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14 & 1u) << 5), 0xFF);
    }

    /// <summary>
    /// Address: 0x020718E8
    /// Size: 20 bytes
    /// </summary>
    public static void FUN_020718E8(RecompContext ctx) {
        NoteEntry(0x020718E8);
        uint R8 = ctx.R14 & ~1u;
        Scheduler.Cycles += FetchCycles(0x020718E0, 7, true);
        NoteBlock(ctx, 0x020718E8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x020718E8);
        }
        // These moves swap R0 and R1 through R2; R2 then loads the word at the first argument +
        // 0xC.
        ctx.R2 = ctx.R0;
        ctx.R0 = ctx.R1;
        ctx.R1 = ctx.R2;
        ctx.R2 = Word(ctx.R2 + 0xC);
        Scheduler.Cycles += ReadWordCycles(0x020718F8);
        // Bit 0 of 0x02071729 is set, so the jump below enters 0x02071728 in Thumb state; the
        // literal read cost is charged just above.
        ctx.R3 = 0x02071729;
        uint R1 = ctx.R1;
        uint R2 = 0x10;
        // R1 becomes the first argument + 0x10 with flags set; for example, 0x02100000 gives
        // 0x02100010.
        uint R1b = R1 + R2;
        ctx.N = R1b >> 31 != 0;
        ctx.Z = R1b == 0;
        ctx.C = R1b < R1;
        ctx.V = ((R1 ^ R1b) & (R2 ^ R1b)) >> 31 != 0;
        ctx.R1 = R1b;
        uint S3 = ctx.R3;
        Scheduler.Cycles += JumpCycles(S3, (S3 & 0x1) != 0);
        // This is a tail jump, and it acts as a plain return only when the target equals the
        // caller's return address.
        if ((S3 & ~1u) != R8) {
            // Targets in 0x020718EA–0x020718FB are rejected; 0x02071728 - 0x020718EA wraps to
            // 0xFFFFFE3E, so the fixed target passes.
            if ((S3 & ~1u) - 0x020718EA < 0x12u) throw JumpError($"FUN_020718E8", 0x020718F4u, S3);
            uint S14 = ctx.R14;
            IndirectJump(ctx, S3);
            TailJump(ctx, S14, R8);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
    }

    /// <summary>
    /// Address: 0x020718FC
    /// </summary>
    public static void FUN_020718FC(RecompContext ctx) {
        NoteEntry(0x020718FC);
        uint R8 = ctx.R14 & ~1u;
        // Resume works as in FUN_02071884, re-entering at call returns and loop labels without
        // repeating the prologue.
        if (HasPendingResume) {
            if (TakePendingResume(0x0207192A)) goto label_0207192A;
            if (TakePendingResume(0x0207192C)) goto label_0207192C;
            if (TakePendingResume(0x0207193A)) goto label_0207193A;
            if (TakePendingResume(0x02071948)) goto label_02071948;
            if (TakePendingResume(0x0207194A)) goto label_0207194A;
            if (TakePendingResume(0x02071962)) goto label_02071962;
            if (TakePendingResume(0x02071970)) goto label_02071970;
            if (TakePendingResume(0x02071978)) goto label_02071978;
        }
        Scheduler.Cycles += FetchCycles(0x020718E0, 2, true) + FetchCycles(0x02071900, 16, true) + FetchCycles(0x02071920, 5, true);
        NoteBlock(ctx, 0x020718FC);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x020718FC);
        }
        // The same six-register push is followed by an 0x50-byte area: a stack argument at SP, two
        // halfwords at SP+4, and buffers at SP+8 and SP+0x2C.
        uint R13 = ctx.R13;
        uint R12 = R13 + 0xFFFFFFE8;
        Write32(R12, ctx.R3);
        Write32(R12 + 0x4, ctx.R4);
        Write32(R12 + 0x8, ctx.R5);
        Write32(R12 + 0xC, ctx.R6);
        Write32(R12 + 0x10, ctx.R7);
        Write32(R12 + 0x14, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(R12, 6, true);
        ctx.R13 = R13 + 0xFFFFFFE8;
        ctx.R13 -= 0x50;
        Scheduler.Cycles += ReadWordCycles(0x0207197C);
        // The halfwords at 0x020E5838+0x10 and +0x12 are copied to SP+4 and SP+6 so they can be
        // picked by index.
        ctx.R3 = 0x020E5838;
        ctx.R4 = ctx.R1;
        ctx.R6 = Halfword(ctx.R3 + 0x10);
        ctx.R1 = ctx.R13 + 0x4;
        ctx.R5 = ctx.R0;
        Write16(ctx.R1, (ushort)ctx.R6);
        ctx.R3 = Halfword(ctx.R3 + 0x12);
        ctx.R0 = ctx.R13 + 0x4;
        ctx.R7 = ctx.R13 + 0x2C;
        Write16(ctx.R1 + 0x2, (ushort)ctx.R3);
        // R6 is the halfword at SP+4 + R2*2; for example, R2 = 1 reads SP+6, the second copied
        // value, and R6 is reused for both FUN_020326DC calls.
        ctx.R1 = ctx.R2 << 1;
        ctx.R6 = Halfword(ctx.R0 + ctx.R1);
        ctx.R0 = 1;
        ctx.R3 = 0;
        // For the first FUN_020326DC call, the stack argument is 1, R0 is the SP+0x2C buffer (kept
        // in R7), R1 is the word at object+0xC plus 0xA4, R2 is the picked halfword and R3 is 0.
        Write32(ctx.R13, ctx.R0);
        ctx.R1 = Word(ctx.R5 + 0xC);
        ctx.R0 = ctx.R7;
        ctx.R1 += 0xA0 + 0x4;
        uint RA0 = ctx.R6;
        uint RA1 = 0;
        uint RA0b = RA0 + RA1;
        ctx.N = RA0b >> 31 != 0;
        ctx.Z = RA0b == 0;
        ctx.C = RA0b < RA0;
        ctx.V = ((RA0 ^ RA0b) & (RA1 ^ RA0b)) >> 31 != 0;
        ctx.R2 = RA0b;
        Scheduler.Cycles += JumpCycles(0x020326DC, false);
        ctx.R14 = 0x0207192B;
        PushActiveCall(0x0207192A);
        Funcs.FUN_020326DC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207192A)) {
            return;
        }
    label_0207192A:
        Scheduler.Cycles += FetchCycles(0x02071920, 1, true);
        // After the first call, control goes straight to the flag test rather than the compare.
        Scheduler.Cycles += JumpCycles(0x0207193A, true);
        goto label_0207193A;
    label_0207192C:
        Scheduler.Cycles += FetchCycles(0x02071920, 4, true);
        NoteBlock(ctx, 0x0207192C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x0207192C);
        }
        // The word at SP+0x4C, offset 0x20 in the R7 buffer, is used as a pointer, and its
        // halfword is compared with the caller's R1 held in R4.
        ctx.R0 = Word(ctx.R13 + 0x4C);
        ctx.R1 = Halfword(ctx.R0);
        uint RC = ctx.R1;
        uint RD = ctx.R4;
        uint RC1 = RC - RD;
        ctx.N = RC1 >> 31 != 0;
        ctx.Z = RC1 == 0;
        ctx.C = RC >= RD;
        ctx.V = ((RC ^ RD) & (RC ^ RC1)) >> 31 != 0;
        // A match returns with R0 still holding that pointer.
        if (ctx.Z == true) {
            Scheduler.Cycles += JumpCycles(0x02071978, true);
            goto label_02071978;
        }
        Scheduler.Cycles += FetchCycles(0x02071920, 3, true);
        // On a mismatch, FUN_02032774 is called on the same buffer and the flag test repeats.
        uint RE = ctx.R7;
        uint RF = 0;
        uint RE1 = RE + RF;
        ctx.N = RE1 >> 31 != 0;
        ctx.Z = RE1 == 0;
        ctx.C = RE1 < RE;
        ctx.V = ((RE ^ RE1) & (RF ^ RE1)) >> 31 != 0;
        ctx.R0 = RE1;
        Scheduler.Cycles += JumpCycles(0x02032774, false);
        ctx.R14 = 0x0207193B;
        PushActiveCall(0x0207193A);
        Funcs.FUN_02032774(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207193A)) {
            return;
        }
    label_0207193A:
        Scheduler.Cycles += FetchCycles(0x02071920, 3, true) + FetchCycles(0x02071940, 2, true);
        ctx.R0 = Halfword(ctx.R7 + 0x1E);
        // The shifts by 31 isolate bit 0 of the halfword at buffer+0x1E; for example, 0x0003 gives
        // 1 and 0x0002 gives 0.
        ctx.R0 = ctx.R0 << 31;
        ctx.R0 = ctx.R0 >> 31;
        uint R29 = ctx.R0 - 1;
        ctx.Z = R29 == 0;
        // A set bit yields R0 = 0 and ends the walk, while a clear bit yields 1 and loops back to
        // the compare.
        if (ctx.Z == true) {
            Scheduler.Cycles += JumpCycles(0x02071948, true);
        } else {
            Scheduler.Cycles += FetchCycles(0x02071940, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += JumpCycles(0x0207194A, true);
            goto label_0207194A;
        }
    label_02071948:
        Scheduler.Cycles += FetchCycles(0x02071940, 1, true);
        ctx.R0 = 0;
    label_0207194A:
        Scheduler.Cycles += FetchCycles(0x02071940, 2, true);
        uint R2A = ctx.R0;
        ctx.Z = R2A == 0;
        if (ctx.Z == false) {
            Scheduler.Cycles += JumpCycles(0x0207192C, true);
            goto label_0207192C;
        }
        // With no match found, FUN_020326DC runs again on the SP+8 buffer; R4 = 1 is both the
        // stack argument and the default flag, and R5 is cleared.
        Scheduler.Cycles += FetchCycles(0x02071940, 9, true) + FetchCycles(0x02071960, 1, true);
        ctx.R4 = 1;
        Write32(ctx.R13, ctx.R4);
        ctx.R1 = Word(ctx.R5 + 0xC);
        ctx.R0 = ctx.R13 + 0x8;
        ctx.R1 += 0xA0 + 0x4;
        uint R2B = ctx.R6;
        uint R2C = 0;
        uint R2B1 = R2B + R2C;
        ctx.C = R2B1 < R2B;
        ctx.V = ((R2B ^ R2B1) & (R2C ^ R2B1)) >> 31 != 0;
        ctx.R2 = R2B1;
        ctx.R3 = 0;
        uint R5 = 0;
        ctx.N = R5 >> 31 != 0;
        ctx.Z = R5 == 0;
        ctx.R5 = R5;
        Scheduler.Cycles += JumpCycles(0x020326DC, false);
        ctx.R14 = 0x02071963;
        PushActiveCall(0x02071962);
        Funcs.FUN_020326DC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02071962)) {
            return;
        }
    label_02071962:
        Scheduler.Cycles += FetchCycles(0x02071960, 6, true);
        ctx.R0 = ctx.R13 + 0x4;
        // SP+4+0x22 is offset 0x1E in the SP+8 buffer, the same flag position tested during the
        // walk.
        ctx.R0 = Halfword(ctx.R0 + 0x22);
        ctx.R0 = ctx.R0 << 31;
        ctx.R0 = ctx.R0 >> 31;
        uint R27 = ctx.R0 - 1;
        ctx.Z = R27 == 0;
        // A set bit keeps R4 = 1, and a clear bit copies 0 from R5.
        if (ctx.Z == true) {
            Scheduler.Cycles += JumpCycles(0x02071970, true);
        } else {
            Scheduler.Cycles += FetchCycles(0x02071960, 1, true);
            ctx.R4 = ctx.R5;
        }
    label_02071970:
        Scheduler.Cycles += FetchCycles(0x02071960, 3, true);
        // R0 stays 0 when R4 is non-zero; otherwise it is the word at SP+0x28, offset 0x20 in the
        // SP+8 buffer.
        ctx.R0 = 0;
        uint R4 = ctx.R4;
        uint RZero = 0;
        uint R29a = R4 - RZero;
        ctx.N = R29a >> 31 != 0;
        ctx.Z = R29a == 0;
        ctx.C = R4 >= RZero;
        ctx.V = ((R4 ^ RZero) & (R4 ^ R29a)) >> 31 != 0;
        if (ctx.Z == false) {
            Scheduler.Cycles += JumpCycles(0x02071978, true);
        } else {
            Scheduler.Cycles += FetchCycles(0x02071960, 1, true);
            ctx.R0 = Word(ctx.R13 + 0x28);
        }
    label_02071978:
        uint R14;
        uint target;
        do {
            Scheduler.Cycles += 1 + FetchCycles(0x02071960, 2, true);
            // The 0x50-byte area is dropped and R3–R7 and the return address are reloaded, with R0
            // left as the path set it.
            ctx.R13 += 0x50;
            uint R13a = ctx.R13;
            uint R13b = R13a;
            ctx.R3 = Read32(R13b);
            ctx.R4 = Read32(R13b + 0x4);
            ctx.R5 = Read32(R13b + 0x8);
            ctx.R6 = Read32(R13b + 0xC);
            ctx.R7 = Read32(R13b + 0x10);
            R14 = Read32(R13b + 0x14);
            Scheduler.Cycles -= SequentialSaving(R13b, 6, false);
            ctx.R13 = R13a + 0x18;
            Scheduler.Cycles += JumpCycles(R14, (R14 & 0x1) != 0);
            if ((R14 & ~1u) == R8) {
                goto label_exit;
            }
            target = R14 & ~1u;
            switch (target) {
                case 0x0207192C: goto label_0207192C;
                case 0x0207193A: goto label_0207193A;
                case 0x02071948: goto label_02071948;
                case 0x0207194A: goto label_0207194A;
                case 0x02071970: goto label_02071970;
            }
        } while (target == 0x02071978);
        // Unlabelled addresses in 0x020718FE–0x0207197F raise a jump error; outside ones go
        // through IndirectJump and TailJump.
        if ((R14 & ~1u) - 0x020718FE < 0x82u) throw JumpError($"FUN_020718FC", 0x0207197Au, R14);
        uint S14b = ctx.R14;
        IndirectJump(ctx, R14);
        TailJump(ctx, S14b, R8);
    // The T bit follows bit 0 of the popped return address.
    label_exit:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14 & 1u) << 5), 0xFF);
    }
    }
}
