/*
 * Runs the Thumb routine at 0x0203A884 on the register file in RecompContext. It charges
 * Scheduler.Cycles block by block and mirrors its stack traffic through NTRModern.ARM9.Memory.
 * After saving R3–R7 and LR and opening a 0xA8-byte frame, it derives two things from the incoming
 * R0: a threshold in R5 and three reference words at sp+0xc, sp+8 and sp+4. Two loops follow: one
 * walks a chain of nodes linked through offset 0xC, the other steps a structure at sp+0x78 through
 * FUN_020326DC and FUN_02032774. In both loops, an entry whose rounded sum of three FUN_020185C8
 * results is below the threshold gets a temporary built and passed to FUN_020B2768 with sp+0x60.
 * Calls are bracketed by active-call bookkeeping, so an unwind can leave early and a pending
 * resume can re-enter after a call; the routine returns 1 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {

public static partial class Original {

/// <summary>
/// Takes its argument in R0 and returns 1 in R0. R3–R7 are reloaded from the stack before exit,
/// while R0–R2, R12, R14 and the flags may come back changed.
/// </summary>
public static void FUN_0203A884(RecompContext ctx) {
    LibRecomp.ARM9.Recomp.NoteEntry(0x0203A884);
    // This is the return address the caller put in LR, with the Thumb bit cleared. At exit it is
    // compared with the popped return address: a match is an ordinary return, and anything else
    // goes through the switch and jump logic at the end.
    uint resumeMask = ctx.R14 & ~1u;

    // Each TakePendingResume test names one address inside this routine: the label after each
    // call, plus the branch targets 0x0203A8FE, 0x0203A9B8, 0x0203A9D4, 0x0203AAA2 and 0x0203AAA4.
    // The first one taken jumps straight there with whatever registers ctx holds, skipping the
    // prologue. If none is taken, execution falls into the normal prologue.
    if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A88E)) goto block_0203a88e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8A6)) goto block_0203a8a6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8B0)) goto block_0203a8b0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8BA)) goto block_0203a8ba;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8C4)) goto block_0203a8c4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8D8)) goto block_0203a8d8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8E0)) goto block_0203a8e0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8EA)) goto block_0203a8ea;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8F4)) goto block_0203a8f4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A8FE)) goto block_0203a8fe;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A92E)) goto block_0203a92e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A93E)) goto block_0203a93e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A94E)) goto block_0203a94e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A994)) goto block_0203a994;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A99E)) goto block_0203a99e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9A8)) goto block_0203a9a8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9B0)) goto block_0203a9b0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9B6)) goto block_0203a9b6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9B8)) goto block_0203a9b8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9D2)) goto block_0203a9d2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203A9D4)) goto block_0203a9d4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA04)) goto block_0203aa04;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA14)) goto block_0203aa14;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA24)) goto block_0203aa24;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA6A)) goto block_0203aa6a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA74)) goto block_0203aa74;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA7E)) goto block_0203aa7e;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA86)) goto block_0203aa86;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA8C)) goto block_0203aa8c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AA92)) goto block_0203aa92;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AAA2)) goto block_0203aaa2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AAA4)) goto block_0203aaa4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AAB2)) goto block_0203aab2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AAB8)) goto block_0203aab8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203AABE)) goto block_0203aabe;
    }

    // Each block first charges its instruction fetches. NoteBlock and the event check also appear
    // at 0x0203A8FE and 0x0203A9D4, the two loop heads, so due scheduler events are handled once
    // per pass and not only on entry.
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A880, 5, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203A884u);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203A884u);
    // Models PUSH {R3-R7, LR}: six words are stored in ascending register order at sp-0x18, so LR
    // lands in the highest slot and is the word popped as the return address at exit.
    // SequentialSaving is then taken off Cycles for the sequential run.
    uint v0 = ctx.R13;
    uint v1 = v0 - 0x18;
    NTRModern.ARM9.Memory.Write32(v1, ctx.R3);
    NTRModern.ARM9.Memory.Write32(v1 + 4, ctx.R4);
    NTRModern.ARM9.Memory.Write32(v1 + 8, ctx.R5);
    NTRModern.ARM9.Memory.Write32(v1 + 12, ctx.R6);
    NTRModern.ARM9.Memory.Write32(v1 + 16, ctx.R7);
    NTRModern.ARM9.Memory.Write32(v1 + 20, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(v1, 6, true);
    ctx.R13 = v0 - 0x18;
    // Opens a 0xA8-byte frame. The slots used below are: sp+0 for a fifth call argument; sp+4, 8
    // and 0xc for the reference words; sp+0x10 to 0x38 as scratch; sp+0x3c to 0x50 for the pairs
    // around FUN_02032F88 and the saved argument; and objects at sp+0x54, 0x60, 0x6c, 0x78 and
    // 0x9c.
    ctx.R13 = ctx.R13 - 0xa8;
    uint v2 = ctx.R0;
    uint v3 = 0x0u;
    // Adding zero models a flag-setting register move: N and Z follow the value, while C and V
    // always come out false. R4 keeps the incoming R0 so it can be stored after the first call
    // returns.
    uint v4 = v2 + v3;
    ctx.N = (int)v4 < 0;
    ctx.Z = v4 == 0;
    ctx.C = v4 < v2;
    ctx.V = (int)((v2 ^ v4) & (v3 ^ v4)) < 0;
    ctx.R4 = v4;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A532C, true);
    // This call pattern repeats for every call. LR gets the return address with bit 0 set for
    // Thumb, and that address is pushed as the active call while the callee runs. Afterwards, if
    // the runtime is unwinding and TryResumeAt returns false for this address, the routine returns
    // at once with the rest undone.
    ctx.R14 = 0x0203A88F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A88E);
    Funcs.FUN_020A532C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A88E))
        return;
    block_0203a88e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A880, 9, true) + FetchCycles(0x0203A8A0, 3, true);
    // R0 from FUN_020A532C goes to sp+0x44 and sp+0x4c, and the saved argument goes to sp+0x48 and
    // sp+0x50, so both slot pairs hold the same result-argument pair. FUN_02032F88 is then called
    // with sp+0x3c, sp+0x44 and 0.
    ctx.R6 = ctx.R13 + 0x44;
    ctx.R5 = ctx.R13 + 0x3c;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4c, ctx.R0);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x44, ctx.R0);
    ctx.R0 = ctx.R5;
    uint v5 = ctx.R6;
    uint v6 = 0x0u;
    uint v7 = v5 + v6;
    ctx.C = v7 < v5;
    ctx.V = (int)((v5 ^ v7) & (v6 ^ v7)) < 0;
    ctx.R1 = v7;
    ctx.R2 = 0x0u;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x50, ctx.R4);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x48, ctx.R4);
    uint v8 = 0x0u;
    ctx.N = (int)v8 < 0;
    ctx.Z = v8 == 0;
    // R4 is set to zero here. It is read at 0x0203A8C4 as the high-word addend when the threshold
    // is rounded.
    ctx.R4 = v8;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x02032F88, true);
    ctx.R14 = 0x0203A8A7;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8A6);
    Funcs.FUN_02032F88(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8A6))
        return;
    block_0203a8a6:
    NTRModern.ARM9.Scheduler.Cycles += 0x1 + FetchCycles(0x0203A8A0, 5, true);
    // R7 = sp+0x54 is the first argument here and again for the three FUN_020B2B70 calls. R1 and
    // R2 come from the two words at sp+0x3c, which FUN_02032F88 was given; the +8 writeback to R5
    // models the LDMIA register update.
    ctx.R7 = ctx.R13 + 0x54;
    uint v9 = ctx.R7;
    uint v10 = 0x0u;
    uint v11 = v9 + v10;
    ctx.N = (int)v11 < 0;
    ctx.Z = v11 == 0;
    ctx.C = v11 < v9;
    ctx.V = (int)((v9 ^ v11) & (v10 ^ v11)) < 0;
    ctx.R0 = v11;
    uint v12 = ctx.R5;
    uint v13 = v12;
    ctx.R1 = NTRModern.ARM9.Memory.Read32(v13);
    ctx.R2 = NTRModern.ARM9.Memory.Read32(v13 + 4);
    NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(v13, 2, false);
    ctx.R5 = v12 + 8;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B25C4, true);
    ctx.R14 = 0x0203A8B1;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8B0);
    Funcs.FUN_020B25C4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8B0))
        return;
    block_0203a8b0:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8A0, 5, true);
    uint v14 = ctx.R6;
    uint v15 = 0x0u;
    uint v16 = v14 + v15;
    ctx.C = v16 < v14;
    ctx.V = (int)((v14 ^ v16) & (v15 ^ v16)) < 0;
    ctx.R0 = v16;
    // FUN_02032D04 gets sp+0x44 and 1. R5 = 1 is read at 0x0203A8C4, where R5 << 11 gives the
    // 0x800 rounding term.
    ctx.R1 = 0x1u;
    uint v17 = 0x1u;
    ctx.N = (int)v17 < 0;
    ctx.Z = v17 == 0;
    ctx.R5 = v17;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x02032D04, true);
    ctx.R14 = 0x0203A8BB;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8BA);
    Funcs.FUN_02032D04(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8BA))
        return;
    block_0203a8ba:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8A0, 3, true) + FetchCycles(0x0203A8C0, 2, true);
    // Sign-extends the returned R0 into the 64-bit pair R0:R1, where R1 is 0 or 0xFFFFFFFF. The
    // same pair is copied into R2:R3, so FUN_020185C8 gets one value twice. For R0 = 0xFFFFFFFE,
    // both pairs become low 0xFFFFFFFE, high 0xFFFFFFFF.
    ctx.R1 = (uint)((int)ctx.R0 >> 31);
    ctx.R2 = ctx.R0;
    uint v18 = ctx.R1;
    uint v19 = 0x0u;
    uint v20 = v18 + v19;
    ctx.N = (int)v20 < 0;
    ctx.Z = v20 == 0;
    ctx.C = v20 < v18;
    ctx.V = (int)((v18 ^ v20) & (v19 ^ v20)) < 0;
    ctx.R3 = v20;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203A8C5;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8C4);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8C4))
        return;
    block_0203a8c4:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8C0, 10, true);
    // The threshold is the 64-bit R0:R1 from FUN_020185C8 plus 0x800 (ADDS, then ADC with R4),
    // shifted right by 12, keeping the low 32 bits in R5. Example: R1 = 0, R0 = 0x00012800 gives
    // 0x00013000, so R5 = 0x13. With R1 = 1, R0 = 0, the result is 0x800 >> 12 = 0 ORed with 1 <<
    // 20, so R5 = 0x00100000.
    ctx.R2 = ctx.R5 << 11;
    uint v21 = ctx.R0;
    uint v22 = ctx.R2;
    uint v23 = v21 + v22;
    ctx.C = v23 < v21;
    ctx.R2 = v23;
    uint v24 = ctx.R1;
    uint v25 = ctx.R4;
    uint v26 = (uint)(ctx.C ? 1 : 0);
    uint v27 = v24 + v25 + v26;
    ctx.V = (int)((v24 ^ v27) & (v25 ^ v27)) < 0;
    ctx.R1 = v27;
    ctx.R0 = ctx.R1 << 20;
    uint v28 = ctx.R2 >> 12;
    ctx.C = (ctx.R2 & 0x800) != 0;
    ctx.R5 = v28;
    ctx.R5 = ctx.R5 | ctx.R0;
    // FUN_020B2EB4 sets up the object at sp+0x60 with 0. The object then receives every
    // FUN_020B2768 call from both loops, supplies the two words at sp+0x64 to FUN_020A5B2C at the
    // end, and is last passed to FUN_020B2560.
    ctx.R0 = ctx.R13 + 0x60;
    uint v29 = 0x0u;
    ctx.N = (int)v29 < 0;
    ctx.Z = v29 == 0;
    ctx.R1 = v29;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2EB4, true);
    ctx.R14 = 0x0203A8D9;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8D8);
    Funcs.FUN_020B2EB4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8D8))
        return;
    block_0203a8d8:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8C0, 4, true);
    // ReadWordCycles charges the literal-pool load of the constant. Each of the three FUN_020B2B70
    // calls passes sp+0x54 and one of three consecutive constant addresses. Their results are
    // stored at sp+0xc, sp+8 and sp+4 in that order; these are the reference words both loops
    // subtract from.
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAC4);
    ctx.R1 = 0x020FBAD8;
    uint v30 = ctx.R7;
    uint v31 = 0x0u;
    uint v32 = v30 + v31;
    ctx.N = (int)v32 < 0;
    ctx.Z = v32 == 0;
    ctx.C = v32 < v30;
    ctx.V = (int)((v30 ^ v32) & (v31 ^ v32)) < 0;
    ctx.R0 = v32;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2B70, true);
    ctx.R14 = 0x0203A8E1;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8E0);
    Funcs.FUN_020B2B70(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8E0))
        return;
    block_0203a8e0:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8E0, 5, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xc, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAC8);
    ctx.R1 = 0x020FBADA;
    uint v33 = ctx.R7;
    uint v34 = 0x0u;
    uint v35 = v33 + v34;
    ctx.N = (int)v35 < 0;
    ctx.Z = v35 == 0;
    ctx.C = v35 < v33;
    ctx.V = (int)((v33 ^ v35) & (v34 ^ v35)) < 0;
    ctx.R0 = v35;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2B70, true);
    ctx.R14 = 0x0203A8EB;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8EA);
    Funcs.FUN_020B2B70(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8EA))
        return;
    block_0203a8ea:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8E0, 5, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AACC);
    ctx.R1 = 0x020FBADC;
    uint v36 = ctx.R7;
    uint v37 = 0x0u;
    uint v38 = v36 + v37;
    ctx.N = (int)v38 < 0;
    ctx.Z = v38 == 0;
    ctx.C = v38 < v36;
    ctx.V = (int)((v36 ^ v38) & (v37 ^ v38)) < 0;
    ctx.R0 = v38;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2B70, true);
    ctx.R14 = 0x0203A8F5;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A8F4);
    Funcs.FUN_020B2B70(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A8F4))
        return;
    block_0203a8f4:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8E0, 5, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD0);
    // The chain head is the word at offset 0x14 of the structure whose address is stored at
    // 0x0219C0D0. Control jumps to the test at 0x0203A9B8 first, so a zero head skips the first
    // loop entirely.
    ctx.R0 = 0x0219C0D0;
    ctx.R0 = Loads.Word(ctx.R0);
    ctx.R4 = Loads.Word(ctx.R0 + 0x14);

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203A9B8, true);
    goto block_0203a9b8;
    block_0203a8fe:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A8E0, 1, true) + FetchCycles(0x0203A900, 3, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203A8FEu);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203A8FEu);
    // Extracts bit 1 of the halfword at node+0x24 by shifting left 30, then right 31; nodes with
    // the bit clear are skipped. Example: 0x0006 << 30 = 0x80000000, and >> 31 gives 1, so that
    // node is processed.
    ctx.R0 = Loads.Halfword(ctx.R4 + 0x24);
    ctx.R0 = ctx.R0 << 30;
    uint v39 = ctx.R0 >> 31;
    ctx.Z = v39 == 0;
    ctx.R0 = v39;

    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203A9B6, true);
        goto block_0203a9b6;
    }

    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A900, 13, true) + FetchCycles(0x0203A920, 7, true);
    // Node+0x2c points at three words, and each is reduced by one reference word. Word 0 minus
    // sp+0xc goes to sp+0x18, word 1 minus sp+8 goes to sp+0x10, and word 2 minus sp+4 is passed
    // straight on. Each difference is also sign-extended into a high word (sp+0x14, R6 or R1) for
    // the 64-bit calls.
    ctx.R0 = Loads.Word(ctx.R4 + 0x2c);
    ctx.R1 = Loads.Word(ctx.R13 + 0x8);
    ctx.R2 = Loads.Word(ctx.R0 + 0x4);
    ctx.R1 = ctx.R2 - ctx.R1;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10, ctx.R1);
    ctx.R1 = (uint)((int)ctx.R1 >> 31);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x14, ctx.R1);
    ctx.R2 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R13 + 0xc);
    ctx.R1 = ctx.R2 - ctx.R1;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x18, ctx.R1);
    ctx.R6 = (uint)((int)ctx.R1 >> 31);
    ctx.R1 = Loads.Word(ctx.R0 + 0x8);
    ctx.R0 = Loads.Word(ctx.R13 + 0x4);
    ctx.R0 = ctx.R1 - ctx.R0;
    ctx.R1 = (uint)((int)ctx.R0 >> 31);
    ctx.R2 = ctx.R0;
    uint v40 = ctx.R1;
    uint v41 = 0x0u;
    uint v42 = v40 + v41;
    ctx.N = (int)v42 < 0;
    ctx.Z = v42 == 0;
    ctx.C = v42 < v40;
    ctx.V = (int)((v40 ^ v42) & (v41 ^ v42)) < 0;
    ctx.R3 = v42;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203A92F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A92E);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A92E))
        return;
    block_0203a92e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A920, 8, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R13 + 0x18);
    // Each FUN_020185C8 result is split: the low word goes to sp+0x1c, 0x20 or 0x38, and the high
    // word to R7 or R6 or stays in R1, so the next call can reuse R0–R3. The three calls take the
    // differences in the order word 2, word 0, word 1.
    ctx.R7 = ctx.R1;
    ctx.R1 = ctx.R6;
    ctx.R2 = ctx.R0;
    uint v43 = ctx.R6;
    uint v44 = 0x0u;
    uint v45 = v43 + v44;
    ctx.N = (int)v45 < 0;
    ctx.Z = v45 == 0;
    ctx.C = v45 < v43;
    ctx.V = (int)((v43 ^ v45) & (v44 ^ v45)) < 0;
    ctx.R3 = v45;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203A93F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A93E);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A93E))
        return;
    block_0203a93e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A920, 1, true) + FetchCycles(0x0203A940, 7, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x20, ctx.R0);
    ctx.R6 = ctx.R1;
    ctx.R0 = Loads.Word(ctx.R13 + 0x10);
    ctx.R1 = Loads.Word(ctx.R13 + 0x14);
    ctx.R2 = ctx.R0;
    uint v46 = ctx.R1;
    uint v47 = 0x0u;
    uint v48 = v46 + v47;
    ctx.N = (int)v48 < 0;
    ctx.Z = v48 == 0;
    ctx.C = v48 < v46;
    ctx.V = (int)((v46 ^ v48) & (v47 ^ v48)) < 0;
    ctx.R3 = v48;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203A94F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A94E);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A94E))
        return;
    block_0203a94e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A940, 9, true) + FetchCycles(0x0203A960, 16, true) + FetchCycles(0x0203A980, 7, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x38, ctx.R0);
    ctx.R0 = 0x2u;
    ctx.R2 = Loads.Word(ctx.R13 + 0x1c);
    // Each of the three results gets the same rounding as the threshold: add 0x800 (2 << 10) to
    // the low word, carry into the high word, then compute (low >> 12) | (high << 20). Example:
    // low 0xFFFFF900, high 0 gives low 0x00000100 with carry 1, so high is 1 and the result is
    // 0x00100000.
    ctx.R0 = ctx.R0 << 10;
    uint v49 = ctx.R2;
    uint v50 = ctx.R0;
    uint v51 = v49 + v50;
    ctx.C = v51 < v49;
    ctx.R0 = v51;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R2 = 0x0u;
    ctx.R3 = Loads.Word(ctx.R13 + 0x20);
    ctx.R7 = ctx.R7 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
    ctx.R2 = ctx.R7 << 20;
    ctx.R0 = ctx.R0 >> 12;
    ctx.R0 = ctx.R0 | ctx.R2;
    ctx.R2 = 0x2u;
    ctx.R2 = ctx.R2 << 10;
    uint v52 = ctx.R3;
    uint v53 = ctx.R2;
    uint v54 = v52 + v53;
    ctx.C = v54 < v52;
    ctx.R2 = v54;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R3 = 0x0u;
    ctx.R6 = ctx.R6 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
    ctx.R3 = ctx.R2 >> 12;
    ctx.R6 = ctx.R6 << 20;
    ctx.R3 = ctx.R3 | ctx.R6;
    ctx.R6 = 0x2u;
    ctx.R2 = Loads.Word(ctx.R13 + 0x38);
    ctx.R6 = ctx.R6 << 10;
    uint v55 = ctx.R2;
    uint v56 = ctx.R6;
    uint v57 = v55 + v56;
    ctx.C = v57 < v55;
    ctx.R2 = v57;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R6 = 0x0u;
    ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C ? 1 : 0);
    ctx.R1 = ctx.R1 << 20;
    ctx.R2 = ctx.R2 >> 12;
    ctx.R2 = ctx.R2 | ctx.R1;
    // R0 ends up as the sum of the three rounded values; these additions wrap at 32 bits and set
    // no flags.
    ctx.R1 = ctx.R3 + ctx.R2;
    ctx.R0 = ctx.R0 + ctx.R1;
    uint v58 = ctx.R0;
    uint v59 = ctx.R5;
    uint v60 = v58 - v59;
    // Compares the sum with the threshold in R5. N == V means R0 >= R5 as signed values; such
    // nodes go straight to the advance step, and only sums strictly below the threshold go on.
    // Example: R0 = 5, R5 = 9 gives -4 with N set and V clear, so the node is processed.
    ctx.N = (int)v60 < 0;
    ctx.Z = v60 == 0;
    ctx.C = v58 >= v59;
    ctx.V = (int)((v58 ^ v59) & (v58 ^ v60)) < 0;
    if (ctx.N == ctx.V) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203A9B6, true);
        goto block_0203a9b6;
    }

    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A980, 3, true);
    // For a sum below the threshold, FUN_020B2E8C sets up a temporary at sp+0x6c. Two FUN_020B28D8
    // calls with constant second arguments give it the node's halfwords at +0x20 and +0x22. It is
    // then handed to FUN_020B2768 with sp+0x60 first, and finally passed to FUN_020B2560, all
    // within this iteration.
    ctx.R0 = ctx.R13 + 0x6c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2E8C, true);
    ctx.R14 = 0x0203A995;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A994);
    Funcs.FUN_020B2E8C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A994))
        return;
    block_0203a994:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A980, 5, true);
    ctx.R2 = Loads.Halfword(ctx.R4 + 0x20);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD8);
    ctx.R1 = 0x020FC342;
    ctx.R0 = ctx.R13 + 0x6c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B28D8, true);
    ctx.R14 = 0x0203A99F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A99E);
    Funcs.FUN_020B28D8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A99E))
        return;
    block_0203a99e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A980, 1, true) + FetchCycles(0x0203A9A0, 4, true);
    ctx.R2 = Loads.Halfword(ctx.R4 + 0x22);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AADC);
    ctx.R1 = 0x020FC347;
    ctx.R0 = ctx.R13 + 0x6c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B28D8, true);
    ctx.R14 = 0x0203A9A9;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A9A8);
    Funcs.FUN_020B28D8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A9A8))
        return;
    block_0203a9a8:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9A0, 4, true);
    ctx.R0 = ctx.R13 + 0x60;
    ctx.R1 = ctx.R13 + 0x6c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2768, true);
    ctx.R14 = 0x0203A9B1;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A9B0);
    Funcs.FUN_020B2768(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A9B0))
        return;
    block_0203a9b0:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9A0, 3, true);
    ctx.R0 = ctx.R13 + 0x6c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2560, true);
    ctx.R14 = 0x0203A9B7;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A9B6);
    Funcs.FUN_020B2560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A9B6))
        return;
    // Both skip branches and the return from FUN_020B2560 arrive here. The node's word at +0xC
    // becomes the next node.
    block_0203a9b6:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9A0, 1, true);
    ctx.R4 = Loads.Word(ctx.R4 + 0xc);
    block_0203a9b8:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9A0, 2, true);
    // Loop test: the chain ends at a zero link, and any nonzero link goes back to 0x0203A8FE.
    uint v61 = ctx.R4;
    ctx.Z = v61 == 0;
    if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203A8FE, true);
        goto block_0203a8fe;
    }

    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9A0, 2, true) + FetchCycles(0x0203A9C0, 9, true);
    // Second loop setup. Zero is stored at the stack top, the slot the ARM calling standard uses
    // for a fifth argument. FUN_020326DC is then called with sp+0x78, with the word at offset 0xC
    // of the structure at 0x0219C0D0 plus 0xA4, and with zeros in R2 and R3.
    ctx.R0 = 0x0u;
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD0);
    ctx.R1 = 0x0219C0D0;
    ctx.R0 = ctx.R13 + 0x78;
    ctx.R1 = Loads.Word(ctx.R1);
    ctx.R2 = 0x0u;
    ctx.R1 = Loads.Word(ctx.R1 + 0xc);
    ctx.R3 = 0x0u;
    uint v62 = ctx.R1;
    uint v63 = 0xa4u;
    uint v64 = v62 + v63;
    ctx.N = (int)v64 < 0;
    ctx.Z = v64 == 0;
    ctx.C = v64 < v62;
    ctx.V = (int)((v62 ^ v64) & (v63 ^ v64)) < 0;
    ctx.R1 = v64;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020326DC, false);
    ctx.R14 = 0x0203A9D3;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203A9D2);
    Funcs.FUN_020326DC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203A9D2))
        return;
    // Control enters the test at 0x0203AA92 before any body runs, so if the flag bit in the
    // structure at sp+0x78 is already set, no iteration runs.
    block_0203a9d2:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9C0, 1, true);
    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203AA92, true);
    goto block_0203aa92;
    block_0203a9d4:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9C0, 5, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203A9D4u);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203A9D4u);
    // sp+0x98 is offset 0x20 inside the structure at sp+0x78, and the word there is the current
    // record. Only records whose halfword at +2 equals 0x1010 are measured; the rest go straight
    // to FUN_02032774.
    ctx.R4 = Loads.Word(ctx.R13 + 0x98);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAE0);
    ctx.R0 = 0x1010u;
    ctx.R1 = Loads.Halfword(ctx.R4 + 0x2);
    uint v65 = ctx.R1;
    uint v66 = ctx.R0;
    uint v67 = v65 - v66;
    ctx.N = (int)v67 < 0;
    ctx.Z = v67 == 0;
    ctx.C = v65 >= v66;
    ctx.V = (int)((v65 ^ v66) & (v65 ^ v67)) < 0;
    if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203AA8C, true);
        goto block_0203aa8c;
    }

    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203A9C0, 1, true) + FetchCycles(0x0203A9E0, 16, true) + FetchCycles(0x0203AA00, 2, true);
    // This is the same measure as the first loop, but on the words at record+4, +8 and +0xC,
    // paired with sp+0xc, sp+8 and sp+4 respectively. Differences and sign words go to sp+0x2c and
    // R7, to sp+0x24 and sp+0x28, or straight to the call.
    ctx.R1 = Loads.Word(ctx.R4 + 0x8);
    ctx.R0 = Loads.Word(ctx.R13 + 0x8);
    ctx.R0 = ctx.R1 - ctx.R0;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x24, ctx.R0);
    ctx.R0 = (uint)((int)ctx.R0 >> 31);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x28, ctx.R0);
    ctx.R1 = Loads.Word(ctx.R4 + 0x4);
    ctx.R0 = Loads.Word(ctx.R13 + 0xc);
    ctx.R0 = ctx.R1 - ctx.R0;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x2c, ctx.R0);
    ctx.R7 = (uint)((int)ctx.R0 >> 31);
    ctx.R1 = Loads.Word(ctx.R4 + 0xc);
    ctx.R0 = Loads.Word(ctx.R13 + 0x4);
    ctx.R0 = ctx.R1 - ctx.R0;
    ctx.R1 = (uint)((int)ctx.R0 >> 31);
    ctx.R2 = ctx.R0;
    uint v68 = ctx.R1;
    uint v69 = 0x0u;
    uint v70 = v68 + v69;
    ctx.N = (int)v70 < 0;
    ctx.Z = v70 == 0;
    ctx.C = v70 < v68;
    ctx.V = (int)((v68 ^ v70) & (v69 ^ v70)) < 0;
    ctx.R3 = v70;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203AA05;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA04);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA04))
        return;
    block_0203aa04:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA00, 8, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x30, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R13 + 0x2c);
    ctx.R6 = ctx.R1;
    ctx.R1 = ctx.R7;
    ctx.R2 = ctx.R0;
    uint v71 = ctx.R7;
    uint v72 = 0x0u;
    uint v73 = v71 + v72;
    ctx.N = (int)v73 < 0;
    ctx.Z = v73 == 0;
    ctx.C = v73 < v71;
    ctx.V = (int)((v71 ^ v73) & (v72 ^ v73)) < 0;
    ctx.R3 = v73;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203AA15;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA14);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA14))
        return;
    block_0203aa14:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA00, 6, true) + FetchCycles(0x0203AA20, 2, true);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x34, ctx.R0);
    ctx.R7 = ctx.R1;
    ctx.R0 = Loads.Word(ctx.R13 + 0x24);
    ctx.R1 = Loads.Word(ctx.R13 + 0x28);
    ctx.R2 = ctx.R0;
    uint v74 = ctx.R1;
    uint v75 = 0x0u;
    uint v76 = v74 + v75;
    ctx.N = (int)v76 < 0;
    ctx.Z = v76 == 0;
    ctx.C = v76 < v74;
    ctx.V = (int)((v74 ^ v76) & (v75 ^ v76)) < 0;
    ctx.R3 = v76;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020185C8, false);
    ctx.R14 = 0x0203AA25;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA24);
    Funcs.FUN_020185C8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA24))
        return;
    block_0203aa24:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA20, 14, true) + FetchCycles(0x0203AA40, 16, true) + FetchCycles(0x0203AA60, 2, true);
    // R12 holds the third call's low word while R0 is rebuilt from sp+0x30. The rounding and sum
    // mirror the first loop, with the high words taken from R6, R7 and R1.
    ctx.R12 = ctx.R0;
    ctx.R0 = 0x2u;
    ctx.R2 = Loads.Word(ctx.R13 + 0x30);
    ctx.R0 = ctx.R0 << 10;
    uint v77 = ctx.R2;
    uint v78 = ctx.R0;
    uint v79 = v77 + v78;
    ctx.C = v79 < v77;
    ctx.R0 = v79;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R2 = 0x0u;
    ctx.R3 = Loads.Word(ctx.R13 + 0x34);
    ctx.R6 = ctx.R6 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
    ctx.R2 = ctx.R6 << 20;
    ctx.R0 = ctx.R0 >> 12;
    ctx.R0 = ctx.R0 | ctx.R2;
    ctx.R2 = 0x2u;
    ctx.R2 = ctx.R2 << 10;
    uint v80 = ctx.R3;
    uint v81 = ctx.R2;
    uint v82 = v80 + v81;
    ctx.C = v82 < v80;
    ctx.R3 = v82;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R2 = 0x0u;
    ctx.R6 = ctx.R12;
    ctx.R7 = ctx.R7 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
    ctx.R2 = ctx.R7 << 20;
    ctx.R3 = ctx.R3 >> 12;
    ctx.R3 = ctx.R3 | ctx.R2;
    ctx.R2 = 0x2u;
    ctx.R2 = ctx.R2 << 10;
    uint v83 = ctx.R6;
    uint v84 = ctx.R2;
    uint v85 = v83 + v84;
    ctx.C = v85 < v83;
    ctx.R2 = v85;
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD4);
    ctx.R6 = 0x0u;
    ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C ? 1 : 0);
    ctx.R1 = ctx.R1 << 20;
    ctx.R2 = ctx.R2 >> 12;
    ctx.R2 = ctx.R2 | ctx.R1;
    ctx.R1 = ctx.R3 + ctx.R2;
    ctx.R0 = ctx.R0 + ctx.R1;
    uint v86 = ctx.R0;
    uint v87 = ctx.R5;
    uint v88 = v86 - v87;
    ctx.N = (int)v88 < 0;
    ctx.Z = v88 == 0;
    ctx.C = v86 >= v87;
    ctx.V = (int)((v86 ^ v87) & (v86 ^ v88)) < 0;
    // Sums at or above the threshold skip to FUN_02032774. The temporary at sp+0x9c is built only
    // for smaller sums, here from the record's halfwords at +2 and +0.
    if (ctx.N == ctx.V) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203AA8C, true);
        goto block_0203aa8c;
    }

    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA60, 3, true);
    ctx.R0 = ctx.R13 + 0x9c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2E8C, true);
    ctx.R14 = 0x0203AA6B;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA6A);
    Funcs.FUN_020B2E8C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA6A))
        return;
    block_0203aa6a:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA60, 5, true);
    ctx.R2 = Loads.Halfword(ctx.R4 + 0x2);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AAD8);
    ctx.R1 = 0x020FC342;
    ctx.R0 = ctx.R13 + 0x9c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B28D8, true);
    ctx.R14 = 0x0203AA75;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA74);
    Funcs.FUN_020B28D8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA74))
        return;
    block_0203aa74:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA60, 5, true);
    ctx.R2 = Loads.Halfword(ctx.R4);
    NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x0203AADC);
    ctx.R1 = 0x020FC347;
    ctx.R0 = ctx.R13 + 0x9c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B28D8, true);
    ctx.R14 = 0x0203AA7F;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA7E);
    Funcs.FUN_020B28D8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA7E))
        return;
    block_0203aa7e:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA60, 1, true) + FetchCycles(0x0203AA80, 3, true);
    ctx.R0 = ctx.R13 + 0x60;
    ctx.R1 = ctx.R13 + 0x9c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2768, true);
    ctx.R14 = 0x0203AA87;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA86);
    Funcs.FUN_020B2768(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA86))
        return;
    block_0203aa86:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA80, 3, true);
    ctx.R0 = ctx.R13 + 0x9c;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2560, true);
    ctx.R14 = 0x0203AA8D;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA8C);
    Funcs.FUN_020B2560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA8C))
        return;
    // FUN_02032774 on sp+0x78 is reached for every record, matched or not, before the loop test.
    block_0203aa8c:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA80, 3, true);
    ctx.R0 = ctx.R13 + 0x78;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x02032774, false);
    ctx.R14 = 0x0203AA93;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AA92);
    Funcs.FUN_02032774(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AA92))
        return;
    block_0203aa92:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA80, 6, true);
    ctx.R0 = ctx.R13 + 0x78;
    // Reads bit 0 of the halfword at offset 0x1E of the structure at sp+0x78 by shifting left 31,
    // then right 31. A set bit turns into R0 = 0 and a clear bit into R0 = 1. Example: for 0x0003
    // the bit is 1, R0 - 1 is 0, Z is set, and the path through 0x0203AAA2 gives R0 = 0.
    ctx.R0 = Loads.Halfword(ctx.R0 + 0x1e);
    ctx.R0 = ctx.R0 << 31;
    ctx.R0 = ctx.R0 >> 31;
    uint v89 = ctx.R0 - 1;
    ctx.Z = v89 == 0;
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203AAA2, true);
    } else {
        NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AA80, 1, true) + FetchCycles(0x0203AAA0, 1, true);
        ctx.R0 = 0x1u;
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203AAA4, true);
        goto block_0203aaa4;
    }
    block_0203aaa2:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AAA0, 1, true);
    ctx.R0 = 0x0u;
    block_0203aaa4:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AAA0, 2, true);
    uint v90 = ctx.R0;
    uint v91 = 0x0u;
    uint v92 = v90 - v91;
    ctx.N = (int)v92 < 0;
    ctx.Z = v92 == 0;
    ctx.C = v90 >= v91;
    ctx.V = (int)((v90 ^ v91) & (v90 ^ v92)) < 0;
    // A nonzero R0, meaning the bit was clear, runs another body at 0x0203A9D4; zero leaves the
    // loop.
    if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0203A9D4, true);
        goto block_0203a9d4;
    }

    // After both loops, FUN_020A5B2C gets the argument saved at sp+0x48 and the two words at
    // sp+0x64 and sp+0x68, which lie inside the object at sp+0x60.
    NTRModern.ARM9.Scheduler.Cycles += 0x1 + FetchCycles(0x0203AAA0, 5, true);
    ctx.R3 = ctx.R13 + 0x64;
    ctx.R0 = Loads.Word(ctx.R13 + 0x48);
    uint v93 = ctx.R3;
    uint v94 = v93;
    ctx.R1 = NTRModern.ARM9.Memory.Read32(v94);
    ctx.R2 = NTRModern.ARM9.Memory.Read32(v94 + 4);
    NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(v94, 2, false);
    ctx.R3 = v93 + 8;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020A5B2C, true);
    ctx.R14 = 0x0203AAB3;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AAB2);
    Funcs.FUN_020A5B2C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AAB2))
        return;
    block_0203aab2:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AAA0, 3, true);
    // FUN_020B2560 then takes sp+0x60 and sp+0x54, the two objects set up before the loops, in
    // that order.
    ctx.R0 = ctx.R13 + 0x60;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2560, true);
    ctx.R14 = 0x0203AAB9;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AAB8);
    Funcs.FUN_020B2560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AAB8))
        return;
    block_0203aab8:
    NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x0203AAA0, 3, true);
    ctx.R0 = ctx.R13 + 0x54;

    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020B2560, true);
    ctx.R14 = 0x0203AABF;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203AABE);
    Funcs.FUN_020B2560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203AABE))
        return;
    block_0203aabe:
    NTRModern.ARM9.Scheduler.Cycles += 0x1 + FetchCycles(0x0203AAA0, 1, true) + FetchCycles(0x0203AAC0, 2, true);
    // Returns 1 in R0 through a flag-setting move. It then closes the 0xA8 frame and pops R3–R7
    // and the return address from the six words pushed on entry, so sp ends at its value on entry.
    uint v95 = 0x1u;
    ctx.N = (int)v95 < 0;
    ctx.Z = v95 == 0;
    ctx.R0 = v95;
    ctx.R13 = ctx.R13 + 0xa8;
    uint v96 = ctx.R13;
    uint v97 = v96;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(v97);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(v97 + 4);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(v97 + 8);
    ctx.R6 = NTRModern.ARM9.Memory.Read32(v97 + 12);
    ctx.R7 = NTRModern.ARM9.Memory.Read32(v97 + 16);
    uint v98 = NTRModern.ARM9.Memory.Read32(v97 + 20);
    NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(v97, 6, false);
    ctx.R13 = v96 + 0x18;
    NTRModern.ARM9.Scheduler.Cycles += JumpCycles(v98, (v98 & 1) != 0);
    // A popped address that differs from the entry LR is not a plain return. Known labels inside
    // this routine are jumped to directly, and any other address inside the routine's range throws
    // a JumpError. An address outside that range runs through IndirectJump, then TailJump with the
    // R14 captured just before and with resumeMask.
    if ((v98 & ~1u) != resumeMask) {
        uint alternateReturn;
        switch (v98 & ~1u) {
            case 0x0203A8FE: goto block_0203a8fe;
            case 0x0203A9B6: goto block_0203a9b6;
            case 0x0203A9B8: goto block_0203a9b8;
            case 0x0203A9D4: goto block_0203a9d4;
            case 0x0203AA8C: goto block_0203aa8c;
            case 0x0203AA92: goto block_0203aa92;
            case 0x0203AAA2: goto block_0203aaa2;
            case 0x0203AAA4: goto block_0203aaa4;
        }
        // The unsigned subtraction makes this a single range test for 0x0203A886 up to 0x0203AAE3.
        // Example: 0x0203A8A7 masks to 0x0203A8A6, giving a difference of 0x20, which is below
        // 0x25E; it is not a switch label, so it throws. An address below 0x0203A886 wraps to a
        // huge value and goes on to IndirectJump.
        if (((v98 & ~1u) - 0x0203A886) < 0x25E) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203A884", 0x0203AAC2, v98);
        }
        alternateReturn = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, v98);
        LibRecomp.ARM9.Recomp.TailJump(ctx, alternateReturn, resumeMask);
    }
    // CPSR bit 5 is the ARM Thumb flag. It is set from bit 0 of the return address so execution
    // continues in the state the return address asks for.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v98 & 1u) << 5), 0xFF);
}

} // public static class Original

} // public static class Funcs
