/*
 * Runs the guest routine at 0x020BBA88 on the ARM9 register context in ctx. It saves R3–R7 and LR
 * on the guest stack, then calls FUN_020BB8DC and FUN_020BBA2C with the caller's R0. It then reads
 * a signed byte at 0x21A5C9A and uses a halfword jump table to choose one of nine handlers. Most
 * handlers fill two four-byte arrays at 0x219F7F4 and 0x219F804, with fixed bytes, with 0xFF, or
 * with a byte chosen from a FUN_02087174 result. Others set byte 13 of 0x70-byte records at
 * 0x21A0BCC, or the byte at 0x21A9B00 + 5. Each exit pops the saved registers and dispatches on
 * the popped LR, and Scheduler.Cycles is charged for every fetch, literal read and jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{

// FUN_020BBA88 @ 0x020BBA88, 604 bytes, arm [internal]
public static void FUN_020BBA88(RecompContext ctx)
{
    // 34323080 is 0x020BBA88, the routine's own address; every other decimal constant in the
    // labels and checks is an address in the same range.
    Recomp.NoteEntry(34323080);
    // returnMask is the caller's LR with bit 0 cleared. Each epilogue compares the popped PC
    // against it to tell a normal return from an internal or indirect jump.
    uint returnMask = ctx.R14 & ~1u;
    // On a pending resume, each TakePendingResume tests one saved address and jumps straight to
    // its label, skipping the prologue. Any new resumable label needs a matching test here.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(34323092)) goto L_0;
        if (Recomp.TakePendingResume(34323102)) goto L_1;
        if (Recomp.TakePendingResume(34323114)) goto L_2;
        if (Recomp.TakePendingResume(34323158)) goto L_3;
        if (Recomp.TakePendingResume(34323184)) goto L_4;
        if (Recomp.TakePendingResume(34323196)) goto L_5;
        if (Recomp.TakePendingResume(34323216)) goto L_6;
        if (Recomp.TakePendingResume(34323224)) goto L_7;
        if (Recomp.TakePendingResume(34323234)) goto L_8;
        if (Recomp.TakePendingResume(34323242)) goto L_9;
        if (Recomp.TakePendingResume(34323252)) goto L_10;
        if (Recomp.TakePendingResume(34323276)) goto L_11;
        if (Recomp.TakePendingResume(34323284)) goto L_12;
        if (Recomp.TakePendingResume(34323294)) goto L_13;
        if (Recomp.TakePendingResume(34323316)) goto L_14;
        if (Recomp.TakePendingResume(34323336)) goto L_15;
        if (Recomp.TakePendingResume(34323346)) goto L_16;
        if (Recomp.TakePendingResume(34323354)) goto L_17;
        if (Recomp.TakePendingResume(34323362)) goto L_18;
        if (Recomp.TakePendingResume(34323372)) goto L_19;
        if (Recomp.TakePendingResume(34323380)) goto L_20;
        if (Recomp.TakePendingResume(34323382)) goto L_21;
        if (Recomp.TakePendingResume(34323402)) goto L_22;
        if (Recomp.TakePendingResume(34323410)) goto L_23;
        if (Recomp.TakePendingResume(34323416)) goto L_24;
    }
    // Charges fetch cycles for the first instructions. The routine yields to the scheduler only
    // here and at the L_5 loop head, once the cycle count reaches NextEvent.
    Scheduler.Cycles += CPUTiming.FetchCycles(34323072u, 6, true);
    Recomp.NoteBlock(ctx, 34323080);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323080);

    uint sp = ctx.R13;
    {
    // Stores R3–R7 and LR as six words upward from SP - 24. Every exit reads them back in the same
    // order from the lowered SP.
    uint __addr = sp - 0x18u;
    Memory.Write32(__addr + 0u, ctx.R3);
    Memory.Write32(__addr + 4u, ctx.R4);
    Memory.Write32(__addr + 8u, ctx.R5);
    Memory.Write32(__addr + 12u, ctx.R6);
    Memory.Write32(__addr + 16u, ctx.R7);
    Memory.Write32(__addr + 20u, ctx.R14);
    // The six-word burst is sequential, so its access savings are taken off the cycle count rather
    // than added.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
    }
    // SP is lowered only after the stores, by the same 24 bytes that each pop adds back.
    ctx.R13 = sp - 0x18u;
    {
        // R4 = R0 + 0, with flags set as by a flag-setting add. This keeps the first argument in
        // R4 across the call to FUN_020BB8DC.
        uint __a = ctx.R0;
        uint __b = 0x0u;
        uint __sum = __a + __b;
        ctx.N = (int)__sum < 0;
        ctx.Z = __sum == 0u;
        ctx.C = __sum < __a;
        ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
        ctx.R4 = __sum;
    }
    // Only the timing of the literal-pool read is modelled; the loaded word appears as the
    // constant on the next line. R7 and R5 then hold the bases of the two four-byte arrays.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323420u);
    ctx.R7 = 0x219F804u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323424u);
    ctx.R5 = 0x219F7F4u;
    // LR is set to the return address plus 1, so the callee returns in Thumb state. If the callee
    // is unwinding and this site cannot be resumed, the routine returns at once.
    Scheduler.Cycles += CPUTiming.JumpCycles(34322652u, true);
    ctx.R14 = 34323093u;
    Recomp.PushActiveCall(34323092);
    Funcs.FUN_020BB8DC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323092)) return;
L_0:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323072u, 5, true);
    {
        // Passes the saved first argument back in R0, with R1 = 0, to FUN_020BBA2C.
        uint __a = ctx.R4;
        uint __b = 0x0u;
        uint __sum = __a + __b;
        // Only C and V come from this add, because the movs that follows overwrites N and Z.
        ctx.C = __sum < __a;
        ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
        ctx.R0 = __sum;
    }
    ctx.R1 = 0x0u;
    {
        uint __t = 0x0u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        // R4 is cleared. It later indexes the selector byte and is the byte that several handlers
        // store first.
        ctx.R4 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34322988u, true);
    ctx.R14 = 34323103u;
    Recomp.PushActiveCall(34323102);
    Funcs.FUN_020BBA2C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323102)) return;
L_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323072u, 1, true) + CPUTiming.FetchCycles(34323104u, 4, true);
    // Reads the signed byte at 0x21A5C9A + R4, where R4 is 0 unless the callee changed it.
    // Subtracting 7 makes handler indices start at 0.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323428u);
    ctx.R0 = 0x21A5C9Au;
    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
    ctx.R0 = ctx.R0 - 0x7u;
    {
        uint __a = ctx.R0;
        uint __b = 0xFu;
        uint __sum = __a - __b;
        ctx.N = (int)__sum < 0;
        ctx.Z = __sum == 0u;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __sum)) < 0;
    }
    // C set with Z clear is the unsigned-higher case. Example: byte 5 gives 0xFFFFFFFE, so control
    // goes to L_24 and returns with no writes. Byte 23 gives 16 and also exits.
    if (ctx.C && !ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(34323104u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34323416u, true);
        goto L_24;
    }
    else
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34323114u, true);
    }
L_2:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323104u, 6, true);
    {
        {
            // Doubling turns the index into a halfword offset. The entry is then read from
            // 0x20BBAB6 + 2 * index, that is 0x20BBAB0 plus the load's +6. Example: index 3 reads
            // the halfword at 0x20BBABC.
            uint __a = ctx.R0;
            uint __b = ctx.R0;
            uint __sum = __a + __b;
            ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
            ctx.R0 = __sum;
        }
        ctx.R0 = ctx.R0 + 0x20BBAB0u;
        ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
        // Shifting left 16 and then arithmetic right 16 sign-extends the entry. C takes bit 15, as
        // the carry out of that right shift.
        ctx.R0 = ctx.R0 << 16;
        uint __t = (uint)((int)ctx.R0 >> 16);
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.C = (ctx.R0 & (1u << 15)) != 0u;
        ctx.R0 = __t;
    }
    {
        // The entry is a signed offset from 0x20BBAB8. The target, with bit 0 cleared, must be one
        // of the nine handler addresses below; any other target throws SwitchError with the
        // table-jump site address.
        uint __target = 0x20BBAB8u + ctx.R0;
        uint __lhs = __target & ~1u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__target, true);
        switch (__lhs)
        {
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: throw Recomp.SwitchError("FUN_020BBA88", 34323124, __target);
        }
    }
L_3:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323136u, 5, true) + CPUTiming.FetchCycles(34323168u, 8, true);
    {
        // L_3: R0 = R4 - 1, which is 0xFFFFFFFF when R4 is 0. Byte 0 of both arrays gets R4 and
        // bytes 1 to 3 get 0xFF.
        uint __a = ctx.R4;
        uint __b = 0x1u;
        uint __diff = __a - __b;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
        ctx.R0 = __diff;
    }
    // strb r4, [r5]
    Memory.Write8(ctx.R5, (byte)ctx.R4);
    // strb r4, [r7]
    Memory.Write8(ctx.R7, (byte)ctx.R4);
    // strb r0, [r5, 1]
    Memory.Write8(ctx.R5 + 1u, (byte)ctx.R0);
    // strb r0, [r7, 1]
    Memory.Write8(ctx.R7 + 1u, (byte)ctx.R0);
    // strb r0, [r5, 2]
    Memory.Write8(ctx.R5 + 2u, (byte)ctx.R0);
    // strb r0, [r7, 2]
    Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
    // strb r0, [r5, 3]
    Memory.Write8(ctx.R5 + 3u, (byte)ctx.R0);
    // strb r0, [r7, 3]
    Memory.Write8(ctx.R7 + 3u, (byte)ctx.R0);
    // After the array stores, 0x36 goes to offset 13 of the first 0x70-byte record at 0x21A0BCC.
    // That is the byte L_5 tests for record index 0.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323432u);
    ctx.R0 = 0x21A0BCCu;
    {
        uint __t = 0x36u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Memory.Write8(ctx.R0 + 13u, (byte)ctx.R1);
    uint __loaded;
    {
        // Pops R3–R7 and PC. It restores the registers from SP, releases the 24-byte frame, and
        // treats the popped LR as the branch target.
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        // A popped address equal to returnMask is the normal return. One equal to a label in this
        // routine jumps to that label.
        if ((__loaded & ~1u) == returnMask) goto ret_26;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        // A popped address inside 34323082 to 34323082 + 0x166 that is not a known label throws
        // JumpError. Anything else goes to IndirectJump, then TailJump with the LR held at that
        // point.
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323182, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
// Copies bit 0 of the return address into CPSR bit 5 (the T bit) before returning.
ret_26:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_4:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323168u, 6, true);
    // L_4 sets up a loop. R6 is the record base, R0 the array at 0x219F7F4, R3 the value 7 to
    // store and R1 the record size 0x70. R2 = 0x70 - 0x71 = -1 serves as the empty-slot marker.
    ctx.R2 = 0x70u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323432u);
    ctx.R6 = 0x21A0BCCu;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323424u);
    ctx.R0 = 0x219F7F4u;
    ctx.R3 = 0x7u;
    ctx.R1 = 0x70u;
    ctx.R2 = ctx.R2 - 0x71u;
L_5:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323168u, 2, true) + CPUTiming.FetchCycles(34323200u, 1, true);
    // Loop head, where events are handled on every pass.
    Recomp.NoteBlock(ctx, 34323196);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323196);
    // Reads array byte R4 as a signed value. A byte of 0xFF sign-extends to -1, equals R2 and
    // skips the slot.
    ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
    {
        uint __diff = ctx.R7 - ctx.R2;
        ctx.Z = __diff == 0u;
    }
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(34323200u, 6, true);
        // Otherwise the byte is a record index and R7 = 0x21A0BCC + index * 0x70. Example: index 2
        // gives 0x21A0BCC + 0xE0 = 0x21A0CAC, whose byte 13 is at 0x21A0CB9.
        ctx.R5 = ctx.R7;
        {
            uint __t = ctx.R1 * ctx.R5;
            ctx.R5 = __t;
        }
        ctx.R7 = ctx.R6 + ctx.R5;
        // ldrb r5, [r7, #0xd] r7
        ctx.R5 = Memory.Read8(ctx.R7 + 13u);
        {
            uint __t = ctx.R5;
            ctx.Z = __t == 0u;
        }
        // A nonzero byte 13 is left unchanged; only a zero byte is set to 7 from R3.
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34323216u, true);
            goto L_6;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34323200u, 1, true);
        // strb r3, [r7, #0xd] r7
        Memory.Write8(ctx.R7 + 13u, (byte)ctx.R3);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34323216u, true);
    }
L_6:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323200u, 3, true);
    // R4 counts up, and the loop repeats while R4 < 4 as a signed compare (N != V). Starting from
    // R4 = 0, that visits four slots.
    ctx.R4 = ctx.R4 + 0x1u;
    {
        uint __a = ctx.R4;
        uint __b = 0x4u;
        uint __diff = __a - __b;
        ctx.N = (int)__diff < 0;
        ctx.Z = __diff == 0u;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
    }
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34323196u, true);
        goto L_5;
    }
    // After the loop, the routine leaves through the same pop and dispatch as the other handlers.
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323200u, 1, true);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_27;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323222, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_27:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_7:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323200u, 4, true) + CPUTiming.FetchCycles(34323232u, 1, true);
    // L_7 keeps R6 = 0x20 for the stores after the calls. FUN_02076E28 is called three times, with
    // R0 = 0x20, 0x21, 0x22 and R1 = 0x13, 0x14, 0x15.
    ctx.R0 = 0x20u;
    ctx.R1 = 0x13u;
    {
        uint __t = 0x20u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R6 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323235u;
    Recomp.PushActiveCall(34323234);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323234)) return;
L_8:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323232u, 4, true);
    ctx.R0 = 0x21u;
    {
        uint __t = 0x14u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323243u;
    Recomp.PushActiveCall(34323242);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323242)) return;
L_9:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323232u, 5, true);
    ctx.R0 = 0x22u;
    // R4 is set to 0x15 so that subtracting 0x16 after the third call yields -1.
    ctx.R4 = 0x15u;
    {
        uint __t = 0x15u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323253u;
    Recomp.PushActiveCall(34323252);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323252)) return;
L_10:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323232u, 6, true) + CPUTiming.FetchCycles(34323264u, 6, true);
    {
        // R4 = 0x15 - 0x16 = 0xFFFFFFFF, stored as the byte 0xFF. The R7 array gets 0xFF in all
        // four bytes and the R5 array gets 0x20, 0x21, 0x22, 0xFF. This needs R4 to R7 to keep
        // their values across the calls.
        uint __a = ctx.R4;
        uint __b = 0x16u;
        uint __diff = __a - __b;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
        ctx.R4 = __diff;
    }
    // strb r4, [r7]
    Memory.Write8(ctx.R7, (byte)ctx.R4);
    // strb r4, [r7, 1]
    Memory.Write8(ctx.R7 + 1u, (byte)ctx.R4);
    // strb r4, [r7, 2]
    Memory.Write8(ctx.R7 + 2u, (byte)ctx.R4);
    // strb r6, [r5]
    Memory.Write8(ctx.R5, (byte)ctx.R6);
    ctx.R0 = 0x21u;
    // strb r0, [r5, 1]
    Memory.Write8(ctx.R5 + 1u, (byte)ctx.R0);
    {
        uint __t = 0x22u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R0 = __t;
    }
    // strb r0, [r5, 2]
    Memory.Write8(ctx.R5 + 2u, (byte)ctx.R0);
    // strb r4, [r5, #0x3] r5
    Memory.Write8(ctx.R5 + 3u, (byte)ctx.R4);
    // strb r4, [r7, #0x3] r7
    Memory.Write8(ctx.R7 + 3u, (byte)ctx.R4);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_28;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323274, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_28:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_11:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323264u, 4, true);
    // L_11 calls FUN_02076E28 twice, with R0 = 0x20 then 0x21 and R1 = 0x16 both times. It keeps
    // R6 = 0x21 for the stores.
    ctx.R0 = 0x20u;
    {
        uint __t = 0x16u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323285u;
    Recomp.PushActiveCall(34323284);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323284)) return;
L_12:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323264u, 5, true);
    ctx.R0 = 0x21u;
    ctx.R1 = 0x16u;
    {
        uint __t = 0x21u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R6 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323295u;
    Recomp.PushActiveCall(34323294);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323294)) return;
// The R5 array gets R4, 0x20, 0x21, 0xFF and the R7 array gets R4, 0xFF, 0xFF, 0xFF.
L_13:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323264u, 1, true) + CPUTiming.FetchCycles(34323296u, 10, true);
    // strb r4, [r5]
    Memory.Write8(ctx.R5, (byte)ctx.R4);
    ctx.R0 = 0x20u;
    // strb r0, [r5, 1]
    Memory.Write8(ctx.R5 + 1u, (byte)ctx.R0);
    // strb r6, [r5, 2]
    Memory.Write8(ctx.R5 + 2u, (byte)ctx.R6);
    {
        // R6 = 0x21 - 0x22 = -1, whose low byte 0xFF fills the remaining bytes of both arrays.
        uint __a = ctx.R6;
        uint __b = 0x22u;
        uint __diff = __a - __b;
        ctx.N = (int)__diff < 0;
        ctx.Z = __diff == 0u;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
        ctx.R6 = __diff;
    }
    // strb r4, [r7]
    Memory.Write8(ctx.R7, (byte)ctx.R4);
    // strb r6, [r7, 1]
    Memory.Write8(ctx.R7 + 1u, (byte)ctx.R6);
    // strb r6, [r7, 2]
    Memory.Write8(ctx.R7 + 2u, (byte)ctx.R6);
    // strb r6, [r5, #0x3] r5
    Memory.Write8(ctx.R5 + 3u, (byte)ctx.R6);
    // strb r6, [r7, #0x3] r7
    Memory.Write8(ctx.R7 + 3u, (byte)ctx.R6);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_29;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323314, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_29:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
// L_14 makes the same array stores as L_3 but leaves the record at 0x21A0BCC untouched. Byte 0 of
// both arrays gets R4 and bytes 1 to 3 get R4 - 1, which is 0xFF when R4 is 0.
L_14:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323296u, 6, true) + CPUTiming.FetchCycles(34323328u, 4, true);
    // strb r4, [r5]
    Memory.Write8(ctx.R5, (byte)ctx.R4);
    {
        uint __a = ctx.R4;
        uint __b = 0x1u;
        uint __diff = __a - __b;
        ctx.N = (int)__diff < 0;
        ctx.Z = __diff == 0u;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
        ctx.R0 = __diff;
    }
    // strb r4, [r7]
    Memory.Write8(ctx.R7, (byte)ctx.R4);
    // strb r0, [r5, 1]
    Memory.Write8(ctx.R5 + 1u, (byte)ctx.R0);
    // strb r0, [r7, 1]
    Memory.Write8(ctx.R7 + 1u, (byte)ctx.R0);
    // strb r0, [r5, 2]
    Memory.Write8(ctx.R5 + 2u, (byte)ctx.R0);
    // strb r0, [r7, 2]
    Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
    // strb r0, [r5, 3]
    Memory.Write8(ctx.R5 + 3u, (byte)ctx.R0);
    // strb r0, [r7, 3]
    Memory.Write8(ctx.R7 + 3u, (byte)ctx.R0);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_31;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323334, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_31:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_15:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323328u, 5, true);
    // L_15 repeats the three FUN_02076E28 calls of L_7. It then lets FUN_02087174 choose the third
    // byte of the R5 array.
    ctx.R0 = 0x20u;
    ctx.R1 = 0x13u;
    {
        uint __t = 0x20u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R6 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323347u;
    Recomp.PushActiveCall(34323346);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323346)) return;
L_16:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323328u, 4, true);
    ctx.R0 = 0x21u;
    {
        uint __t = 0x14u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323355u;
    Recomp.PushActiveCall(34323354);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323354)) return;
L_17:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323328u, 3, true) + CPUTiming.FetchCycles(34323360u, 1, true);
    ctx.R0 = 0x22u;
    {
        uint __t = 0x15u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
    ctx.R14 = 34323363u;
    Recomp.PushActiveCall(34323362);
    Funcs.FUN_02076E28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323362)) return;
L_18:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323360u, 5, true);
    // strb r4, [r5]
    Memory.Write8(ctx.R5, (byte)ctx.R4);
    {
        // R0 = 0x64 (100) goes in to FUN_02087174, and the R0 it returns is compared below. Before
        // the call, R5[0] gets R4 and R5[1] gets R6 = 0x20.
        uint __t = 0x64u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R0 = __t;
    }
    // strb r6, [r5, 1]
    Memory.Write8(ctx.R5 + 1u, (byte)ctx.R6);
    Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, true);
    ctx.R14 = 34323373u;
    Recomp.PushActiveCall(34323372);
    Funcs.FUN_02087174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323372)) return;
L_19:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323360u, 2, true);
    {
        // Signed compare with 0x32 (50). A result of 50 or more (N == V) selects 0x22 at L_20, and
        // a smaller one selects 0x21. Example: 49 stores 0x21 and 50 stores 0x22.
        uint __a = ctx.R0;
        uint __b = 0x32u;
        uint __diff = __a - __b;
        ctx.N = (int)__diff < 0;
        ctx.C = __a >= __b;
        ctx.V = (int)((__a ^ __b) & (__a ^ __diff)) < 0;
    }
    if (ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(34323380u, true);
        goto L_20;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34323360u, 2, true);
    ctx.R0 = 0x21u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34323382u, true);
    goto L_21;
L_20:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323360u, 1, true);
    ctx.R0 = 0x22u;
L_21:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323360u, 5, true) + CPUTiming.FetchCycles(34323392u, 5, true);
    // strb r0, [r5, 2]
    Memory.Write8(ctx.R5 + 2u, (byte)ctx.R0);
    // R0 becomes 0 and R1 = ~0 = 0xFFFFFFFF. The R7 array then gets 0, 0xFF, 0xFF, 0xFF and R5[3]
    // gets 0xFF. Here R7[0] is 0 whatever R4 holds.
    ctx.R1 = 0x0u;
    // movs r0, r1
    ctx.R0 = 0x0u;
    {
        uint __t = ~ctx.R1;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    // strb r0, [r7]
    Memory.Write8(ctx.R7, (byte)ctx.R0);
    // strb r1, [r7, 1]
    Memory.Write8(ctx.R7 + 1u, (byte)ctx.R1);
    // strb r1, [r7, 2]
    Memory.Write8(ctx.R7 + 2u, (byte)ctx.R1);
    // strb r1, [r5, #0x3] r5
    Memory.Write8(ctx.R5 + 3u, (byte)ctx.R1);
    // strb r1, [r7, #0x3] r7
    Memory.Write8(ctx.R7 + 3u, (byte)ctx.R1);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_32;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323400, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_32:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_22:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323392u, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323436u);
    // L_22 writes 2 to the byte at 0x21A9B00 + 5 and returns. L_23 writes 1 to the same byte and
    // falls through to L_24.
    ctx.R0 = 0x21A9B00u;
    {
        uint __t = 0x2u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    // strb r1, [r0, 5]
    Memory.Write8(ctx.R0 + 5u, (byte)ctx.R1);
    {
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_33;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323408, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_33:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
L_23:
    Scheduler.Cycles += CPUTiming.FetchCycles(34323392u, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34323436u);
    ctx.R0 = 0x21A9B00u;
    {
        uint __t = 0x1u;
        ctx.N = (int)__t < 0;
        ctx.Z = __t == 0u;
        ctx.R1 = __t;
    }
    // strb r1, [r0, 5]
    Memory.Write8(ctx.R0 + 5u, (byte)ctx.R1);
L_24:
    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34323392u, 1, true);
    {
        // L_24 is reached by out-of-range selector bytes, by the L_23 fall-through, and by a table
        // entry pointing at it. It writes nothing and only pops and dispatches.
        uint __base = ctx.R13;
        uint __addr = __base;
        ctx.R3 = Memory.Read32(__addr);
        ctx.R4 = Memory.Read32(__addr + 4u);
        ctx.R5 = Memory.Read32(__addr + 8u);
        ctx.R6 = Memory.Read32(__addr + 12u);
        ctx.R7 = Memory.Read32(__addr + 16u);
        __loaded = Memory.Read32(__addr + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
        ctx.R13 = __base + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0u);
        if ((__loaded & ~1u) == returnMask) goto ret_34;
        switch (__loaded & ~1u)
        {
            case 34323114: goto L_2;
            case 34323158: goto L_3;
            case 34323184: goto L_4;
            case 34323196: goto L_5;
            case 34323216: goto L_6;
            case 34323224: goto L_7;
            case 34323276: goto L_11;
            case 34323316: goto L_14;
            case 34323336: goto L_15;
            case 34323380: goto L_20;
            case 34323382: goto L_21;
            case 34323402: goto L_22;
            case 34323410: goto L_23;
            case 34323416: goto L_24;
            default: break;
        }
        // The address passed to JumpError identifies which of the routine's pop sites produced the
        // bad target.
        if ((__loaded & ~1u) >= 34323082u && (__loaded & ~1u) - 34323082u < 0x166) { throw Recomp.JumpError("FUN_020BBA88", 34323416, __loaded); }
        uint __retLR = ctx.R14;
        Recomp.IndirectJump(ctx, __loaded);
        Recomp.TailJump(ctx, __retLR, returnMask);
    }
ret_34:
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__loaded & 1u) << 5), 255);
    return;
}
}
}
