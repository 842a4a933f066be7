/*
 * Initialises fields of the object passed in r0, using a 44-byte scratch frame on the stack. If
 * the word at +44 is nonzero, it first calls FUN_020AFF50 with the object and the word at +24. It
 * then calls FUN_020A4174, with one shared constant in r1, on the slots at +48, +56, +64, +80 and
 * +88, and clears the byte at +72 and the word at +76 along the way. Next, FUN_020AC9B8 fills the
 * scratch frame, which is passed to FUN_020AC9C8 along with the object's +108 field, and the
 * frame's +8 slot goes to FUN_020A414C. Finally it calls FUN_020A4174 on each 8-byte entry of the
 * array at +24, for a signed count read from +28.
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
        /// Recompiled from ARM9 at 0x020ac930
        /// Source: FUN_020ac930
        /// </summary>
        public static void FUN_020AC930(RecompContext ctx) {
            NoteEntry(0x020AC930u);
            uint tailLR = ctx.R14 & ~1u;
            // Each listed label is either just after a call or a loop target. A pending resume for
            // one of them jumps straight there, skipping the register saves and the frame
            // allocation that the first pass already made.
            if (HasPendingResume) {
                if (TakePendingResume(0x020AC942u)) goto L_020AC942;
                if (TakePendingResume(0x020AC94Eu)) goto L_020AC94E;
                if (TakePendingResume(0x020AC958u)) goto L_020AC958;
                if (TakePendingResume(0x020AC962u)) goto L_020AC962;
                if (TakePendingResume(0x020AC976u)) goto L_020AC976;
                if (TakePendingResume(0x020AC980u)) goto L_020AC980;
                if (TakePendingResume(0x020AC988u)) goto L_020AC988;
                if (TakePendingResume(0x020AC994u)) goto L_020AC994;
                if (TakePendingResume(0x020AC99Au)) goto L_020AC99A;
                if (TakePendingResume(0x020AC99Eu)) goto L_020AC99E;
                if (TakePendingResume(0x020AC9AAu)) goto L_020AC9AA;
                if (TakePendingResume(0x020AC9ACu)) goto L_020AC9AC;
            }
    // PUSH {r4, r5, r6, r7, r14}
    Cycles += FetchCycles(0x020AC920u, 6, true);
    NoteBlock(ctx, 0x020AC930u);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AC930u);
    {uint __tmp = ctx.R13;
    uint __sp = __tmp - 20u;
    Write32(__sp, ctx.R4);
    Write32(__sp + 4u, ctx.R5);
    Write32(__sp + 8u, ctx.R6);
    Write32(__sp + 12u, ctx.R7);
    Write32(__sp + 16u, ctx.R14);
    Cycles -= SequentialSaving(__sp, 5, true);
    ctx.R13 = __sp;}
    // SUB sp, sp, #0x2c
    ctx.R13 = ctx.R13 - 44u;
    // r5 keeps the object pointer for the whole function, since r0 is rebuilt as an argument
    // before each call.
    ctx.R5 = ctx.R0;
    ctx.R1 = Word(ctx.R5 + 44u);
    {uint __v0 = ctx.R1;
    uint __v1 = 0u;
    {uint __tmp = __v0 - __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __v0 >= __v1;
    ctx.V = (int)((__v0 ^ __v1) & (__v0 ^ __tmp)) < 0;}}
    // Z set means +44 is zero, so only the branch cost is charged and FUN_020AFF50 is skipped. On
    // the other path r0 still equals the object, because it was copied into r5 and not changed.
    if (ctx.Z) {
        Cycles += JumpCycles(0x020AC942u, true);
    } else {
        Cycles += FetchCycles(0x020AC920u, 2, true) + FetchCycles(0x020AC940u, 1, true);
        ctx.R1 = Word(ctx.R5 + 24u);
        // BL 0x020aff50
        Cycles += JumpCycles(0x020AFF50u, true);
        ctx.R14 = 0x020AC943u;
        PushActiveCall(0x020AC942u);
        Funcs.FUN_020AFF50(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020AC942u)) { return; /* stage bailed */ }
    }
L_020AC942:;
    Cycles += FetchCycles(0x020AC940u, 6, true);
    // The constant placed in r7 is charged as a word read from the literal address 0x020AC9B4.
    // Because r7 is callee-saved under the ARM procedure call standard, the same value reaches
    // every later FUN_020A4174 call.
    Cycles += ReadWordCycles(0x020AC9B4u);
    ctx.R7 = 35288568u;
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 48u;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC94Fu;
    PushActiveCall(0x020AC94Eu);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC94Eu)) { return; /* stage bailed */ }
L_020AC94E:;
    Cycles += FetchCycles(0x020AC940u, 5, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 56u;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC959u;
    PushActiveCall(0x020AC958u);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC958u)) { return; /* stage bailed */ }
L_020AC958:;
    Cycles += FetchCycles(0x020AC940u, 4, true) + FetchCycles(0x020AC960u, 1, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 64u;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC963u;
    PushActiveCall(0x020AC962u);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC962u)) { return; /* stage bailed */ }
L_020AC962:;
    Cycles += FetchCycles(0x020AC960u, 10, true);
    ctx.R0 = ctx.R5;
    // r4 = 0 is the value stored at +72 and +76. Because r4 is callee-saved, it is also still 0
    // when the loop at L_020AC9AC starts, so it serves as the starting index.
    ctx.R4 = 0u;
    ctx.R0 = ctx.R0 + 72u;
    // Only the low byte is written, so +72 is cleared as a single byte, while +76 is cleared as a
    // full word.
    Write8(ctx.R0, (byte)ctx.R4);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 80u;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    Write32(ctx.R5 + 76u, ctx.R4);
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC977u;
    PushActiveCall(0x020AC976u);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC976u)) { return; /* stage bailed */ }
L_020AC976:;
    Cycles += FetchCycles(0x020AC960u, 5, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 88u;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC981u;
    PushActiveCall(0x020AC980u);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC980u)) { return; /* stage bailed */ }
L_020AC980:;
    Cycles += FetchCycles(0x020AC980u, 4, true);
    // r6 keeps the frame base so it can be passed again, as r2, to FUN_020AC9C8 after FUN_020AC9B8
    // has filled the frame.
    ctx.R6 = ctx.R13;
    {uint __v0 = ctx.R6;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R0 = __tmp;}}
    // BL 0x020ac9b8
    Cycles += JumpCycles(0x020AC9B8u, true);
    ctx.R14 = 0x020AC989u;
    PushActiveCall(0x020AC988u);
    Funcs.FUN_020AC9B8(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC988u)) { return; /* stage bailed */ }
L_020AC988:;
    Cycles += FetchCycles(0x020AC980u, 6, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 108u;
    // FUN_020AC9C8 receives r0 = object + 108, r1 = 0 and r2 = the frame base.
    ctx.R1 = 0u;
    {uint __v0 = ctx.R6;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R2 = __tmp;}}
    // BL 0x020ac9c8
    Cycles += JumpCycles(0x020AC9C8u, true);
    ctx.R14 = 0x020AC995u;
    PushActiveCall(0x020AC994u);
    Funcs.FUN_020AC9C8(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC994u)) { return; /* stage bailed */ }
L_020AC994:;
    Cycles += FetchCycles(0x020AC980u, 3, true);
    // Points at the frame's +8 slot, one of the two words FUN_020AC9B8 wrote.
    ctx.R0 = ctx.R13 + 8u;
    // BL 0x020a414c
    Cycles += JumpCycles(0x020A414Cu, true);
    ctx.R14 = 0x020AC99Bu;
    PushActiveCall(0x020AC99Au);
    Funcs.FUN_020A414C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC99Au)) { return; /* stage bailed */ }
L_020AC99A:;
    Cycles += FetchCycles(0x020AC980u, 2, true);
    // r6 is reused as the loop bound, since the frame base is no longer needed.
    ctx.R6 = Word(ctx.R5 + 28u);
    Cycles += JumpCycles(0x020AC9ACu, true);
    goto L_020AC9AC;
L_020AC99E:;
    Cycles += FetchCycles(0x020AC980u, 1, true) + FetchCycles(0x020AC9A0u, 5, true);
    NoteBlock(ctx, 0x020AC99Eu);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AC99Eu);
    ctx.R1 = Word(ctx.R5 + 24u);
    // Entries are 8 bytes apart, so index 3 addresses [r5+24] + 24. The base is reloaded on every
    // pass, after the previous call.
    ctx.R0 = ctx.R4 << 3;
    ctx.R0 = ctx.R1 + ctx.R0;
    {uint __v0 = ctx.R7;
    uint __v1 = 0u;
    {uint __tmp = __v0 + __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __tmp < __v0;
    ctx.V = (int)((__v0 ^ __tmp) & (__v1 ^ __tmp)) < 0;
    ctx.R1 = __tmp;}}
    // BL 0x020a4174
    Cycles += JumpCycles(0x020A4174u, true);
    ctx.R14 = 0x020AC9ABu;
    PushActiveCall(0x020AC9AAu);
    Funcs.FUN_020A4174(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020AC9AAu)) { return; /* stage bailed */ }
L_020AC9AA:;
    Cycles += FetchCycles(0x020AC9A0u, 1, true);
    ctx.R4 = ctx.R4 + 1u;
L_020AC9AC:;
    Cycles += FetchCycles(0x020AC9A0u, 2, true);
    {uint __v0 = ctx.R4;
    uint __v1 = ctx.R6;
    {uint __tmp = __v0 - __v1;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.C = __v0 >= __v1;
    ctx.V = (int)((__v0 ^ __v1) & (__v0 ^ __tmp)) < 0;}}
    // This is a signed less-than test (N != V), so the loop runs while r4 < [r5+28] as signed
    // values. A bound of 0, or any value with bit 31 set, skips the loop entirely; a bound of 2
    // handles indexes 0 and 1.
    if (ctx.N != ctx.V) {
        Cycles += JumpCycles(0x020AC99Eu, true);
        goto L_020AC99E;
    }
    // ADD sp, sp, #0x2c
    Cycles += 1u + FetchCycles(0x020AC9A0u, 2, true);
    // The frame must be released first so that the pop reads the saved registers and the return
    // address, not local data.
    ctx.R13 = ctx.R13 + 44u;
    // POP {r4, r5, r6, r7, r15}
    uint __t4;
    {uint Rn = ctx.R13; uint __addr2 = Rn;
        ctx.R4 = Read32(__addr2);
        ctx.R5 = Read32(__addr2 + 4u);
        ctx.R6 = Read32(__addr2 + 8u);
        ctx.R7 = Read32(__addr2 + 12u);
        __t4 = Read32(__addr2 + 16u);
        Cycles -= SequentialSaving(__addr2, 5, false);
        ctx.R13 = Rn + 20u;
        Cycles += JumpCycles(__t4, (__t4 & 1u) != 0u);
        // Return dispatch works as in the other functions. A mismatched target inside 0x020AC932
        // to 0x020AC9B7 that matches no label raises JumpError.
        if ((__t4 & ~1u) != tailLR) {
            switch (__t4 & ~1u) {
            case 0x020AC942u: goto L_020AC942;
            case 0x020AC99Eu: goto L_020AC99E;
            case 0x020AC9ACu: goto L_020AC9AC;
            }
            if ((__t4 & ~1u) - 0x020AC932u < 0x86u) throw JumpError("FUN_020AC930", 0x020AC9B2u, __t4);
            uint _lr = ctx.R14; IndirectJump(ctx, __t4); TailJump(ctx, _lr, tailLR);
        }}
    // A return address with bit 0 clear switches the core to ARM state, and bit 0 set keeps it in
    // Thumb.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t4 & 1u) << 5), 0xFF);
        }
    }
}
