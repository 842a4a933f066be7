/*
 * Runs one update step for the object whose pointer arrives in R0 and stays in R4. Its inputs are
 * the word at offset 4, flag bits in the halfword at offset 172, and counters at offsets 24 and
 * 26. These decide which of FUN_020D6EE8, FUN_020D7C64, FUN_020D6E70 and FUN_0200B228 are called.
 * R3, R4, R5 and R14 are pushed on entry, and each exit pops them and routes on the popped
 * address: back to the caller, into a block of this method, or out through an indirect jump.
 * Scheduler events are checked only in the entry block, and a pending resume skips straight to the
 * block for the saved address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs{
public static partial class Original{

// FUN_020d5bb4
public static void FUN_020D5BB4(RecompContext ctx) {
    Recomp.NoteEntry(0x20d5bb4);
    // Bit 0 only carries the Thumb state, so it is cleared here. Each epilogue compares popped
    // addresses with this value with their bit 0 cleared too.
    uint returnAddr = ctx.R14 & ~1u;
    // Each resume address maps to the block that starts there, so execution continues mid-method
    // without repeating the prologue. 0x20d5bda, 0x20d5be0, 0x20d5c0e, 0x20d5c5c and 0x20d5c66 are
    // the return points of the calls below.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x20d5bc8)) { goto block_1; }
        if (Recomp.TakePendingResume(0x20d5bda)) { goto block_3; }
        if (Recomp.TakePendingResume(0x20d5bdc)) { goto block_5; }
        if (Recomp.TakePendingResume(0x20d5be0)) { goto block_7; }
        if (Recomp.TakePendingResume(0x20d5bf0)) { goto block_9; }
        if (Recomp.TakePendingResume(0x20d5bf2)) { goto block_11; }
        if (Recomp.TakePendingResume(0x20d5c0e)) { goto block_13; }
        if (Recomp.TakePendingResume(0x20d5c10)) { goto block_15; }
        if (Recomp.TakePendingResume(0x20d5c20)) { goto block_17; }
        if (Recomp.TakePendingResume(0x20d5c22)) { goto block_19; }
        if (Recomp.TakePendingResume(0x20d5c36)) { goto block_21; }
        if (Recomp.TakePendingResume(0x20d5c3e)) { goto block_23; }
        if (Recomp.TakePendingResume(0x20d5c54)) { goto block_25; }
        if (Recomp.TakePendingResume(0x20d5c5c)) { goto block_27; }
        if (Recomp.TakePendingResume(0x20d5c5e)) { goto block_29; }
        if (Recomp.TakePendingResume(0x20d5c66)) { goto block_31; }
        if (Recomp.TakePendingResume(0x20d5c68)) { goto block_33; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5ba0u, 6, true);
    Recomp.NoteBlock(ctx, 0x20d5bb4);
    // This is the only place in the method where pending scheduler events are handled, before any
    // register or memory work.
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x20d5bb4);
    }
    // Pushes a 16-byte block: R3 at the new stack pointer, then R4, R5, and the return address at
    // offset 12. Every epilogue below reads back this layout.
    uint _sp = ctx.R13;
    Memory.Write32(_sp - 16u, ctx.R3);
    Memory.Write32(_sp - 16u + 4u, ctx.R4);
    Memory.Write32(_sp - 16u + 8u, ctx.R5);
    Memory.Write32(_sp - 16u + 12u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 16u, 4, true);
    ctx.R13 = _sp - 16u;
    // R4 keeps the object pointer through the whole method, because R0 is reused for call
    // arguments and results.
    ctx.R4 = ctx.R0;
    // A zero word at offset 4 skips all work and jumps to the final epilogue.
    ctx.R0 = Loads.Word(ctx.R4 + 4u);
    ctx.R5 = 0u;
    uint _cmp = ctx.R0;
    uint _val = 0u;
    uint _result = _cmp - _val;
    ctx.N = ((int)_result) < 0;
    ctx.Z = _result == 0;
    ctx.C = _cmp >= _val;
    ctx.V = ((int)(((_cmp ^ _val) & (_cmp ^ _result)))) < 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c68u, true);
        goto block_33;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5bc0u, 3, true);
    // Subtracting 12 and testing unsigned "above 1" sets R5 only for words 12 and 13. Word 13
    // gives 1, not above 1, so R5 = 1. Word 14 gives 2 and word 5 wraps to 0xFFFFFFF9, both above
    // 1, so R5 stays 0.
    ctx.R0 = ctx.R0 - 12u;
    uint _cmp_2 = ctx.R0;
    uint _val_2 = 1u;
    uint _result_2 = _cmp_2 - _val_2;
    ctx.Z = _result_2 == 0;
    ctx.C = _cmp_2 >= _val_2;
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5bc8u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5bc0u, 1, true);
        ctx.R5 = 1u;
    }
    block_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5bc0u, 6, true);
    ctx.R0 = ctx.R4;
    uint _cmp_3 = ctx.R0;
    uint _val_3 = 172u;
    uint _result_3 = _cmp_3 + _val_3;
    ctx.V = ((int)(((_cmp_3 ^ _result_3) & (_val_3 ^ _result_3)))) < 0;
    ctx.R0 = _result_3;
    // Shifting left 18 then right 28 isolates bits 10 to 13 of the halfword at offset 172 as a
    // value from 0 to 15. Carry is bit 27 of the shifted value, the last bit a logical right shift
    // by 28 drops.
    ctx.R0 = Loads.Halfword(ctx.R0);
    ctx.R0 = ctx.R0 << 18;
    uint _r0 = ctx.R0 >> 28;
    ctx.N = ((int)_r0) < 0;
    ctx.Z = _r0 == 0;
    ctx.C = (ctx.R0 & 0x8000000u) != 0;
    ctx.R0 = _r0;
    // A zero field leaves R0 = 0 and moves to the FUN_020D7C64 path. A nonzero field calls
    // FUN_020D6EE8 with R0 = R4, then the method returns.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5bdcu, true);
        goto block_5;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5bc0u, 3, true);
    uint _cmp_4 = ctx.R4;
    uint _val_4 = 0u;
    uint _result_4 = _cmp_4 + _val_4;
    ctx.N = ((int)_result_4) < 0;
    ctx.Z = _result_4 == 0;
    ctx.C = _result_4 < _cmp_4;
    ctx.V = ((int)(((_cmp_4 ^ _result_4) & (_val_4 ^ _result_4)))) < 0;
    ctx.R0 = _result_4;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20d6ee8u, true);
    // The odd return address marks a Thumb return point. If an unwind is in progress and
    // TryResumeAt cannot resume at 0x20d5bda, the method leaves at once, skipping its epilogue.
    ctx.R14 = 0x20d5bdbu;
    Recomp.PushActiveCall(0x20d5bdau);
    FUN_020D6EE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d5bdau)) {
        return;
    }
    block_3:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d5bc0u, 1, true);
    // Pops R3, R4, R5 and the return address. An address equal to returnAddr skips the routing and
    // exits through the CPSR write.
    uint _val_5 = ctx.R13;
    uint _sp_2 = _val_5;
    ctx.R3 = Memory.Read32(_sp_2);
    ctx.R4 = Memory.Read32(_sp_2 + 4u);
    ctx.R5 = Memory.Read32(_sp_2 + 8u);
    uint _addr = Memory.Read32(_sp_2 + 12u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 4, false);
    ctx.R13 = _val_5 + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0);
    if ((_addr & ~1u) != returnAddr) {
        // Other addresses inside this method continue at the matching block. An unlisted address
        // from 0x20d5bb6 to 0x20d5c69 throws a JumpError naming this return point. Addresses
        // outside that range go to IndirectJump and then TailJump.
        switch (_addr & ~1u) {
            case 0x20d5bc8: goto block_1;
            case 0x20d5bdc: goto block_5;
            case 0x20d5bf0: goto block_9;
            case 0x20d5bf2: goto block_11;
            case 0x20d5c10: goto block_15;
            case 0x20d5c20: goto block_17;
            case 0x20d5c22: goto block_19;
            case 0x20d5c36: goto block_21;
            case 0x20d5c3e: goto block_23;
            case 0x20d5c54: goto block_25;
            case 0x20d5c5e: goto block_29;
            case 0x20d5c68: goto block_33;
        }
        if ((_addr & ~1u) - 0x20d5bb6u < 0xb4u) {
            throw Recomp.JumpError("FUN_020D5BB4", 0x20d5bdau, _addr);
        }
        uint _temp_lr = ctx.R14;
        Recomp.IndirectJump(ctx, _addr);
        Recomp.TailJump(ctx, _temp_lr, returnAddr);
    }
    // Clears CPSR bit 5 (the Thumb bit), then copies bit 0 of the popped address into it. For
    // example, a popped 0x02001235 sets the bit and 0x02001234 clears it.
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_addr & 1u) << 5), 0xFF);
    return;
    block_5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5bc0u, 2, true);
    // FUN_020D7C64 receives R0 as it stands, which is 0 when coming from the field test, with R4
    // unchanged. No block between here and the compares against 8, 9 and 10 writes R0, so those
    // compares read whatever R0 this call leaves.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20d7c64u, true);
    ctx.R14 = 0x20d5be1u;
    Recomp.PushActiveCall(0x20d5be0u);
    FUN_020D7C64(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d5be0u)) {
        return;
    }
    block_7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5be0u, 6, true);
    ctx.R1 = ctx.R4;
    ctx.R1 = ctx.R1 + 172u;
    // Shifting left 28 then right 31 isolates bit 3 of the halfword at offset 172. A set bit gives
    // R1 = 0 and a clear bit gives R1 = 1.
    ctx.R1 = Loads.Halfword(ctx.R1);
    ctx.R1 = ctx.R1 << 28;
    uint _r1 = ctx.R1 >> 31;
    ctx.Z = _r1 == 0;
    ctx.R1 = _r1;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5bf0u, true);
        goto block_9;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5be0u, 2, true);
    ctx.R1 = 1u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5bf2u, true);
    goto block_11;
    block_9:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5be0u, 1, true);
    ctx.R1 = 0u;
    block_11:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5be0u, 2, true);
    // When R5 was set (word 12 or 13), the counter at offset 26 is left untouched.
    uint _val_6 = ctx.R5;
    ctx.Z = _val_6 == 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c10u, true);
        goto block_15;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5be0u, 5, true) + CPUTiming.FetchCycles(0x20d5c00u, 3, true);
    // Increments the halfword at offset 26 and reloads it; the 16-bit store wraps 0xFFFF to 0.
    // Since 75 << 2 is 300, a count of 300 or less continues at block_15. A count of 301 or more
    // calls FUN_020D6E70 with R0 = R4 and R1 = 1, then returns.
    ctx.R2 = Loads.Halfword(ctx.R4 + 26u);
    ctx.R2 = ctx.R2 + 1u;
    Memory.Write16(ctx.R4 + 26u, (ushort)ctx.R2);
    ctx.R3 = Loads.Halfword(ctx.R4 + 26u);
    ctx.R2 = 75u;
    ctx.R2 = ctx.R2 << 2;
    uint _val_7 = ctx.R3;
    uint _val_8 = ctx.R2;
    uint _result_6 = _val_7 - _val_8;
    ctx.Z = _result_6 == 0;
    ctx.C = _val_7 >= _val_8;
    if (!ctx.C || ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c10u, true);
        goto block_15;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c00u, 4, true);
    uint _cmp_5 = ctx.R4;
    uint _val_9 = 0u;
    uint _result_7 = _cmp_5 + _val_9;
    ctx.C = _result_7 < _cmp_5;
    ctx.V = ((int)(((_cmp_5 ^ _result_7) & (_val_9 ^ _result_7)))) < 0;
    ctx.R0 = _result_7;
    uint _val_13 = 1u;
    ctx.N = ((int)_val_13) < 0;
    ctx.Z = _val_13 == 0;
    ctx.R1 = _val_13;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20d6e70u, true);
    ctx.R14 = 0x20d5c0fu;
    Recomp.PushActiveCall(0x20d5c0eu);
    FUN_020D6E70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d5c0eu)) {
        return;
    }
    block_13:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d5c00u, 1, true);
    // This epilogue follows the counter-limit call, and a JumpError raised from it names
    // 0x20d5c0e.
    uint _val_10 = ctx.R13;
    uint _sp_4 = _val_10;
    ctx.R3 = Memory.Read32(_sp_4);
    ctx.R4 = Memory.Read32(_sp_4 + 4u);
    ctx.R5 = Memory.Read32(_sp_4 + 8u);
    uint _addr_2 = Memory.Read32(_sp_4 + 12u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_4, 4, false);
    ctx.R13 = _val_10 + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(_addr_2, (_addr_2 & 1u) != 0);
    if ((_addr_2 & ~1u) != returnAddr) {
        switch (_addr_2 & ~1u) {
            case 0x20d5bc8: goto block_1;
            case 0x20d5bdc: goto block_5;
            case 0x20d5bf0: goto block_9;
            case 0x20d5bf2: goto block_11;
            case 0x20d5c10: goto block_15;
            case 0x20d5c20: goto block_17;
            case 0x20d5c22: goto block_19;
            case 0x20d5c36: goto block_21;
            case 0x20d5c3e: goto block_23;
            case 0x20d5c54: goto block_25;
            case 0x20d5c5e: goto block_29;
            case 0x20d5c68: goto block_33;
        }
        if ((_addr_2 & ~1u) - 0x20d5bb6u < 0xb4u) {
            throw Recomp.JumpError("FUN_020D5BB4", 0x20d5c0eu, _addr_2);
        }
        uint _temp_lr_2 = ctx.R14;
        Recomp.IndirectJump(ctx, _addr_2);
        Recomp.TailJump(ctx, _temp_lr_2, returnAddr);
    }
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_addr_2 & 1u) << 5), 0xFF);
    return;
    block_15:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c00u, 2, true);
    // R2 becomes 1 only when R1 is nonzero and the word at offset 4 is 15 or 16, since subtracting
    // 15 gives 0 or 1. Word 17 gives 2, so R2 = 0, and word 3 wraps far above 1, also giving R2 =
    // 0.
    uint _val_14 = ctx.R1;
    ctx.Z = _val_14 == 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c20u, true);
        goto block_17;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c00u, 4, true);
    ctx.R1 = Loads.Word(ctx.R4 + 4u);
    ctx.R1 = ctx.R1 - 15u;
    uint _cmp_6 = ctx.R1;
    uint _val_15 = 2u;
    uint _result_8 = _cmp_6 - _val_15;
    ctx.Z = _result_8 == 0;
    ctx.C = _cmp_6 >= _val_15;
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c20u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c00u, 2, true);
        ctx.R2 = 1u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c22u, true);
        goto block_19;
    }
    block_17:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 1, true);
    ctx.R2 = 0u;
    block_19:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 2, true);
    // A nonzero R2 jumps to block_23, whose own R2 test then sends it on to the FUN_020D6E70 call
    // with R1 = 2.
    uint _val_16 = ctx.R2;
    ctx.Z = _val_16 == 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c3eu, true);
        goto block_23;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 6, true);
    ctx.R1 = ctx.R4;
    ctx.R1 = ctx.R1 + 172u;
    // When bit 1 of the halfword at offset 172 is set, R0 = 9 also reaches block_23; otherwise
    // only R0 = 8 and R0 = 10 do. Every other R0 goes to block_29.
    ctx.R1 = Loads.Halfword(ctx.R1);
    ctx.R1 = ctx.R1 << 30;
    uint _r1_2 = ctx.R1 >> 31;
    ctx.Z = _r1_2 == 0;
    ctx.R1 = _r1_2;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c36u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 2, true);
        uint _result_9 = ctx.R0 - 9u;
        ctx.Z = _result_9 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c3eu, true);
            goto block_23;
        }
    }
    block_21:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 2, true);
    uint _result_10 = ctx.R0 - 8u;
    ctx.Z = _result_10 == 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c3eu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 2, true);
        uint _cmp_7 = ctx.R0;
        uint _val_17 = 10u;
        uint _result_11 = _cmp_7 - _val_17;
        ctx.Z = _result_11 == 0;
        ctx.C = _cmp_7 >= _val_17;
        ctx.V = ((int)(((_cmp_7 ^ _val_17) & (_cmp_7 ^ _result_11)))) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c5eu, true);
            goto block_29;
        }
    }
    block_23:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c20u, 1, true) + CPUTiming.FetchCycles(0x20d5c40u, 1, true);
    uint _val_18 = ctx.R2;
    ctx.Z = _val_18 == 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c54u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c40u, 7, true);
        ctx.R1 = 24u;
        // Loads the halfword at offset 24 sign-extended, adds 1 and stores it. A reloaded value of
        // 30 or more, by signed compare (N equals V), goes on to call FUN_020D6E70. Below 30 only
        // R0 = 10 goes on, and R0 = 8 or 9 returns: e.g. 28 becomes 29 and, with R0 = 8, the
        // method returns. A stored 0x7FFF wraps to -32768, which counts as below 30.
        ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
        ctx.R2 = ctx.R2 + 1u;
        Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R2);
        ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
        uint _cmp_8 = ctx.R1;
        uint _val_19 = 30u;
        uint _result_12 = _cmp_8 - _val_19;
        ctx.N = ((int)_result_12) < 0;
        ctx.V = ((int)(((_cmp_8 ^ _val_19) & (_cmp_8 ^ _result_12)))) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c54u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c40u, 2, true);
            uint _cmp_9 = ctx.R0;
            uint _val_20 = 10u;
            uint _result_13 = _cmp_9 - _val_20;
            ctx.N = ((int)_result_13) < 0;
            ctx.Z = _result_13 == 0;
            ctx.C = _cmp_9 >= _val_20;
            ctx.V = ((int)(((_cmp_9 ^ _val_20) & (_cmp_9 ^ _result_13)))) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d5c68u, true);
                goto block_33;
            }
        }
    }
    block_25:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c40u, 4, true);
    // Calls FUN_020D6E70 with R0 = R4 and R1 = 2, then the method pops and returns.
    uint _cmp_10 = ctx.R4;
    uint _val_21 = 0u;
    uint _result_14 = _cmp_10 + _val_21;
    ctx.C = _result_14 < _cmp_10;
    ctx.V = ((int)(((_cmp_10 ^ _result_14) & (_val_21 ^ _result_14)))) < 0;
    ctx.R0 = _result_14;
    uint _val_22 = 2u;
    ctx.N = ((int)_val_22) < 0;
    ctx.Z = _val_22 == 0;
    ctx.R1 = _val_22;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20d6e70u, true);
    ctx.R14 = 0x20d5c5du;
    Recomp.PushActiveCall(0x20d5c5cu);
    FUN_020D6E70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d5c5cu)) {
        return;
    }
    block_27:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d5c40u, 1, true);
    // This epilogue follows the R1 = 2 call, and a JumpError raised from it names 0x20d5c5c.
    uint _val_23 = ctx.R13;
    uint _sp_5 = _val_23;
    ctx.R3 = Memory.Read32(_sp_5);
    ctx.R4 = Memory.Read32(_sp_5 + 4u);
    ctx.R5 = Memory.Read32(_sp_5 + 8u);
    uint _addr_4 = Memory.Read32(_sp_5 + 12u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_5, 4, false);
    ctx.R13 = _val_23 + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(_addr_4, (_addr_4 & 1u) != 0);
    if ((_addr_4 & ~1u) != returnAddr) {
        switch (_addr_4 & ~1u) {
            case 0x20d5bc8: goto block_1;
            case 0x20d5bdc: goto block_5;
            case 0x20d5bf0: goto block_9;
            case 0x20d5bf2: goto block_11;
            case 0x20d5c10: goto block_15;
            case 0x20d5c20: goto block_17;
            case 0x20d5c22: goto block_19;
            case 0x20d5c36: goto block_21;
            case 0x20d5c3e: goto block_23;
            case 0x20d5c54: goto block_25;
            case 0x20d5c5e: goto block_29;
            case 0x20d5c68: goto block_33;
        }
        if ((_addr_4 & ~1u) - 0x20d5bb6u < 0xb4u) {
            throw Recomp.JumpError("FUN_020D5BB4", 0x20d5c5cu, _addr_4);
        }
        uint _temp_lr_4 = ctx.R14;
        Recomp.IndirectJump(ctx, _addr_4);
        Recomp.TailJump(ctx, _temp_lr_4, returnAddr);
    }
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_addr_4 & 1u) << 5), 0xFF);
    return;
    block_29:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c40u, 1, true) + CPUTiming.FetchCycles(0x20d5c60u, 3, true);
    // Resets the counter at offset 24 to 0, then calls FUN_0200B228 with R0 = 0.
    uint _val_11 = 0u;
    ctx.N = ((int)_val_11) < 0;
    ctx.Z = _val_11 == 0;
    ctx.R0 = _val_11;
    Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x200b228u, true);
    ctx.R14 = 0x20d5c67u;
    Recomp.PushActiveCall(0x20d5c66u);
    FUN_0200B228(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d5c66u)) {
        return;
    }
    block_31:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20d5c60u, 1, true);
    // Stores the R0 returned by FUN_0200B228 as the word at offset 8, then falls into the final
    // epilogue that the early exits also jump to.
    Memory.Write32(ctx.R4 + 8u, ctx.R0);
    block_33:
    uint _addr_3;
    // The do/while(false) lets a matching return address break out to the CPSR write, while the
    // switch can still jump back into earlier blocks.
    do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d5c60u, 1, true);
        uint _val_12 = ctx.R13;
        uint _sp_3 = _val_12;
        ctx.R3 = Memory.Read32(_sp_3);
        ctx.R4 = Memory.Read32(_sp_3 + 4u);
        ctx.R5 = Memory.Read32(_sp_3 + 8u);
        _addr_3 = Memory.Read32(_sp_3 + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_3, 4, false);
        ctx.R13 = _val_12 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_addr_3, (_addr_3 & 1u) != 0);
        if ((_addr_3 & ~1u) == returnAddr) {
            break;
        }
        switch (_addr_3 & ~1u) {
            case 0x20d5bc8: goto block_1;
            case 0x20d5bdc: goto block_5;
            case 0x20d5bf0: goto block_9;
            case 0x20d5bf2: goto block_11;
            case 0x20d5c10: goto block_15;
            case 0x20d5c20: goto block_17;
            case 0x20d5c22: goto block_19;
            case 0x20d5c36: goto block_21;
            case 0x20d5c3e: goto block_23;
            case 0x20d5c54: goto block_25;
            case 0x20d5c5e: goto block_29;
            case 0x20d5c68: goto block_33;
        }
        if ((_addr_3 & ~1u) - 0x20d5bb6u < 0xb4u) {
            throw Recomp.JumpError("FUN_020D5BB4", 0x20d5c68u, _addr_3);
        }
        uint _temp_lr_3 = ctx.R14;
        Recomp.IndirectJump(ctx, _addr_3);
        Recomp.TailJump(ctx, _temp_lr_3, returnAddr);
    } while (false);
    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_addr_3 & 1u) << 5), 0xFF);
}

}
}
