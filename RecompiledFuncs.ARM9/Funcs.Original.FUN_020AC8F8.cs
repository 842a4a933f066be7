/*
 * Walks an array of 44-byte records that belongs to the object passed in r0, then hands the array
 * to a second routine, and returns the same object pointer in r0. The object's word at +0 is the
 * array base, +4 is the number of records visited and +8 is the count used for the second call. If
 * +8 is zero, neither call is made. For each index below +4 it calls FUN_020A414C on the address 8
 * bytes into that record. It then calls FUN_020A8C00 with the base in r0, the count times 44 in r1
 * and the count in r2.
 */
using System;
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Recompiled from ARM9 at 0x020ac8f8
        /// Source: FUN_020ac8f8
        /// </summary>
        public static void FUN_020AC8F8(RecompContext ctx) {
            NoteEntry(0x020AC8F8u);
            uint tailLR = ctx.R14 & ~1u;
            // When a resume is pending after an unwind, execution jumps straight to the recorded
            // label and skips the prologue, because the registers were already saved on the first
            // pass.
            if (HasPendingResume) {
                if (TakePendingResume(0x020AC908u)) goto L_020AC908;
                if (TakePendingResume(0x020AC916u)) goto L_020AC916;
                if (TakePendingResume(0x020AC918u)) goto L_020AC918;
                if (TakePendingResume(0x020AC92Au)) goto L_020AC92A;
            }
    // PUSH {r4, r5, r6, r14}
    Cycles += FetchCycles(0x020AC8E0u, 4, true) + FetchCycles(0x020AC900u, 1, true);
    NoteBlock(ctx, 0x020AC8F8u);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AC8F8u);
    {uint __tmp = ctx.R13;
    uint __sp = __tmp - 16u;
    Write32(__sp, ctx.R4);
    Write32(__sp + 4u, ctx.R5);
    Write32(__sp + 8u, ctx.R6);
    Write32(__sp + 12u, ctx.R14);
    Cycles -= SequentialSaving(__sp, 4, true);
    ctx.R13 = __sp;}
    // r5 keeps the object pointer across both calls, since r0 is reused for arguments and results.
    ctx.R5 = ctx.R0;
    ctx.R0 = Word(ctx.R5 + 8u);
    {uint __tmp = ctx.R0;
    ctx.Z = __tmp == 0u;}
    // A zero word at +8 skips both the loop and the FUN_020A8C00 call, even when +4 is nonzero.
    if (ctx.Z) {
        Cycles += JumpCycles(0x020AC92Au, true);
        goto L_020AC92A;
    }
    Cycles += FetchCycles(0x020AC900u, 3, true);
    ctx.R4 = 0u;
    // r6 holds the record size, used as the multiplier for each index.
    ctx.R6 = 44u;
    Cycles += JumpCycles(0x020AC918u, true);
    goto L_020AC918;
L_020AC908:;
    Cycles += FetchCycles(0x020AC900u, 7, true);
    NoteBlock(ctx, 0x020AC908u);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AC908u);
    ctx.R0 = ctx.R4;
    ctx.R1 = Word(ctx.R5);
    {uint __tmp = ctx.R6 * ctx.R0; ctx.R0 = __tmp;}
    ctx.R0 = ctx.R1 + ctx.R0;
    {uint __v0 = ctx.R0;
    uint __v1 = 8u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R0 = __tmp;}}
    // BL 0x020a414c
    Cycles += JumpCycles(0x020A414Cu, true);
    ctx.R14 = 0x020AC917u;
    PushActiveCall(0x020AC916u);
    Funcs.FUN_020A414C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC916u)) { return; /* stage bailed */ }
L_020AC916:;
    Cycles += FetchCycles(0x020AC900u, 1, true);
    ctx.R4 = ctx.R4 + 1u;
L_020AC918:;
    Cycles += FetchCycles(0x020AC900u, 3, true);
    ctx.R0 = Word(ctx.R5 + 4u);
    {uint __v0 = ctx.R4;
    uint __v1 = ctx.R0;
    {uint __tmp = __v0 - __v1;
    // This is an unsigned compare, and the loop repeats while C is clear, meaning r4 < [r5+4].
    // With a count of 3 it runs for r4 = 0, 1 and 2, then exits at 3; a count of 0 exits at once.
    ctx.C = __v0 >= __v1;
    ctx.V = (int)((__v0 ^ __v1) & (__v0 ^ __tmp)) < 0;}}
    if (!ctx.C) {
        Cycles += JumpCycles(0x020AC908u, true);
        goto L_020AC908;
    }
    Cycles += FetchCycles(0x020AC900u, 1, true) + FetchCycles(0x020AC920u, 5, true);
    ctx.R2 = Word(ctx.R5 + 8u);
    ctx.R1 = 44u;
    ctx.R0 = Word(ctx.R5);
    {uint __v0 = ctx.R2;
    uint __v1 = ctx.R1;
    {uint __tmp = __v0 * __v1; ctx.R1 = __tmp;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;}}
    // BL 0x020a8c00
    Cycles += JumpCycles(0x020A8C00u, true);
    ctx.R14 = 0x020AC92Bu;
    PushActiveCall(0x020AC92Au);
    Funcs.FUN_020A8C00(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC92Au)) { return; /* stage bailed */ }
L_020AC92A:;
    Cycles += 1u + FetchCycles(0x020AC920u, 2, true);
    {uint __v0 = ctx.R5;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R0 = __tmp;}}
    // POP {r4, r5, r6, r15}
    uint __t3;
    {uint Rn = ctx.R13; uint __addr2 = Rn;
        ctx.R4 = Read32(__addr2);
        ctx.R5 = Read32(__addr2 + 4u);
        ctx.R6 = Read32(__addr2 + 8u);
        __t3 = Read32(__addr2 + 12u);
        Cycles -= SequentialSaving(__addr2, 4, false);
        ctx.R13 = Rn + 16u;
        Cycles += JumpCycles(__t3, (__t3 & 1u) != 0u);
        // A return address equal to the one captured at entry is an ordinary return. Any other
        // address goes to a local label if it matches one, raises JumpError if it lands elsewhere
        // in 0x020AC8FA to 0x020AC92D, or is otherwise followed as an indirect tail jump.
        if ((__t3 & ~1u) != tailLR) {
            switch (__t3 & ~1u) {
            case 0x020AC908u: goto L_020AC908;
            case 0x020AC918u: goto L_020AC918;
            case 0x020AC92Au: goto L_020AC92A;
            }
            if ((__t3 & ~1u) - 0x020AC8FAu < 0x34u) throw JumpError("FUN_020AC8F8", 0x020AC92Cu, __t3);
            uint _lr = ctx.R14; IndirectJump(ctx, __t3); TailJump(ctx, _lr, tailLR);
        }}
    // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5).
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t3 & 1u) << 5), 0xFF);
        }
    }
}
