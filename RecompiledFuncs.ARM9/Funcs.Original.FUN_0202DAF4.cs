/*
 * Repeatedly takes a chunk from a count kept in a structure whose address arrives in R0. Each
 * chunk goes to FUN_0202E19C and is subtracted from the count. Depending on bits 4 to 7 of the
 * word at offset 24, the same chunk may also go to FUN_02005234 or FUN_020052E0. The loop runs
 * until the word at offset 8 is zero, then restores the saved registers and returns through the
 * popped link value. Each block charges fetch and branch cycles and lets due scheduler events run,
 * and the label after each call doubles as a resume point for unwinding calls.
 */
#pragma warning disable CS0162, CS2016
#pragma warning disable CS8602

namespace RecompiledFuncs.ARM9;

using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
// Address: 0x0202DAF4
// Size: 344 bytes
// Func: FUN_0202DAF4
public static void FUN_0202DAF4(RecompContext ctx) {
    Recomp.NoteEntry(33741556);
    // Bit 0 only marks Thumb state, so it is cleared here; the epilogue compares the popped link
    // value against this to recognise an ordinary return.
    var returnTarget = ctx.R14 & ~1u;
    // When execution is being restored rather than entered fresh, the recorded resume address
    // picks a label and the prologue is skipped, so the registers in ctx are used as they stand.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33741568)) goto rrt_0202DB00_0;
        if (Recomp.TakePendingResume(33741578)) goto rrt_0202DB0A_1;
        if (Recomp.TakePendingResume(33741588)) goto rrt_0202DB14_2;
        if (Recomp.TakePendingResume(33741612)) goto rrt_0202DB2C_3;
        if (Recomp.TakePendingResume(33741620)) goto rrt_0202DB34_4;
        if (Recomp.TakePendingResume(33741624)) goto rrt_0202DB38_5;
        if (Recomp.TakePendingResume(33741634)) goto rrt_0202DB42_6;
        if (Recomp.TakePendingResume(33741636)) goto rrt_0202DB44_7;
        if (Recomp.TakePendingResume(33741646)) goto rrt_0202DB4E_8;
        if (Recomp.TakePendingResume(33741656)) goto rrt_0202DB58_9;
        if (Recomp.TakePendingResume(33741658)) goto rrt_0202DB5A_10;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33741536, 6, true);
    Recomp.NoteBlock(ctx, 33741556);
    // Due events run before the block's work whenever the cycle count has reached the next
    // scheduled event.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33741556);
    {
        // Pushes R3 to R7 and R14 as six words below the stack pointer, lowest register at the
        // lowest address; the epilogue reads them back in the same order.
        uint old = ctx.R13;
        uint address = old - 24u;
        Memory.Write32(address, ctx.R3);
        Memory.Write32(address + 4, ctx.R4);
        Memory.Write32(address + 8, ctx.R5);
        Memory.Write32(address + 12, ctx.R6);
        Memory.Write32(address + 16, ctx.R7);
        Memory.Write32(address + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
        ctx.R13 = old - 24u;
    }
    // R5 keeps the structure pointer for the whole loop. R6 points at its word at offset 8, the
    // remaining count, and R7 at offset 28, the first argument of both optional calls.
    ctx.R5 = ctx.R0;
    ctx.R6 = ctx.R5;
    ctx.R7 = ctx.R5;
    ctx.R6 += 8; // add r6, r6, #8
    ctx.R7 += 28; // add r7, r7, #0x1c
rrt_0202DB00_0:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741568, 4, true);
    Recomp.NoteBlock(ctx, 33741568);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33741568);
    // Both words are reloaded on every pass, so changes made by the called functions are seen on
    // the next pass.
    ctx.R4 = Loads.Word(ctx.R5 + 12); // ldr r4, [r5, #0xc]
    ctx.R0 = Loads.Word(ctx.R5 + 8); // ldr r0, [r5, #8]
    {
        var temp = ctx.R0;
        var intermediate = temp - ctx.R4;
        ctx.N = (int)intermediate < 0;
        ctx.Z = intermediate == 0;
        ctx.V = (int)((temp ^ ctx.R4) & (temp ^ intermediate)) < 0;
    } // cmp r0, r4
    // Signed greater-than: r4 keeps the limit at offset 12 when the remaining count is larger,
    // otherwise it takes the remaining count, so r4 is the signed minimum. For example, remaining
    // 100 with limit 32 gives chunks 32, 32, 32 and 4 if nothing else changes these words.
    if (!ctx.Z && ctx.N == ctx.V) { // bgt 0x202db0a
        Scheduler.Cycles += CPUTiming.JumpCycles(33741578, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33741568, 1, true);
        ctx.R4 = ctx.R0; // mov r4, r0
    }
rrt_0202DB0A_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741568, 5, true);
    // Arguments for FUN_0202E19C are R0 = word at offset 4, R1 = word at offset 16 and R2 = the
    // chunk size.
    ctx.R0 = Loads.Word(ctx.R5 + 4); // ldr r0, [r5, #4]
    ctx.R1 = Loads.Word(ctx.R5 + 16); // ldr r1, [r5, #0x10]
    {
        var temp = ctx.R4;
        var result = temp + 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < temp;
        ctx.V = (int)((temp ^ result) & (0u ^ result)) < 0;
        ctx.R2 = result;
    } // adds r2, r4, #0
    Scheduler.Cycles += CPUTiming.JumpCycles(33743260, true);
    // The link value is the post-call address with bit 0 set to mark Thumb, and the label just
    // after the call is where execution returns or resumes.
    ctx.R14 = 33741589;
    Recomp.PushActiveCall(33741588);
    Funcs.FUN_0202E19C(ctx);
    Recomp.PopActiveCall();
    // If the callee is unwinding and this frame cannot resume after the call, the function returns
    // at once without popping its frame.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741588)) return;
rrt_0202DB14_2:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741568, 6, true);
    // Subtracts the chunk from the remaining count through R6, the same word at offset 8 read at
    // the top of the loop.
    ctx.R0 = Loads.Word(ctx.R6); // ldr r0, [r6]
    ctx.R1 = Loads.Word(ctx.R5 + 24); // ldr r1, [r5, #0x18]
    ctx.R0 -= ctx.R4; // sub r0, r0, r4
    Memory.Write32(ctx.R6, ctx.R0); // str r0, [r6]
    // Keeps bits 4 to 7 of the word at offset 24 as a selector. For example, 0x35 gives 0x30 and
    // takes the FUN_02005234 path, 0x1A gives 0x10 and takes the FUN_020052E0 path, and other
    // results skip both calls.
    ctx.R0 = 240u; // mov r0, #0xf0
    ctx.R0 &= ctx.R1; // and r0, r1
    Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 2, true);
    {
        var temp = ctx.R0;
        var intermediate = temp - 32u;
        ctx.N = (int)intermediate < 0;
        ctx.Z = intermediate == 0;
        ctx.V = (int)((temp ^ 32u) & (temp ^ intermediate)) < 0;
    } // cmp r0, #0x20
    if (!ctx.Z && ctx.N == ctx.V) { // bgt 0x202db2c
        Scheduler.Cycles += CPUTiming.JumpCycles(33741612, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 1, true);
        // Only reached when the selector is at most 0x20. Here N equals V exactly when it is 0x20,
        // because a zero difference clears both N and V, and that value skips both calls.
        if (ctx.N == ctx.V) { // beq 0x202db4e
            Scheduler.Cycles += CPUTiming.JumpCycles(33741646, true);
            goto rrt_0202DB4E_8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 2, true);
        {
            var temp = ctx.R0;
            var intermediate = temp - 16u;
            ctx.Z = intermediate == 0;
        } // cmp r0, #0x10
        if (ctx.Z) { // beq 0x202db44
            Scheduler.Cycles += CPUTiming.JumpCycles(33741636, true);
            goto rrt_0202DB44_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(33741646, true);
        goto rrt_0202DB4E_8;
    }
rrt_0202DB2C_3:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 2, true);
    {
        var temp = ctx.R0;
        var intermediate = temp - 48u;
        ctx.N = (int)intermediate < 0;
        ctx.Z = intermediate == 0;
        ctx.V = (int)((temp ^ 48u) & (temp ^ intermediate)) < 0;
    } // cmp r0, #0x30
    // Above 0x30 skips the calls, exactly 0x30 calls FUN_02005234, and 0x21 to 0x2F also skip.
    if (!ctx.Z && ctx.N == ctx.V) { // bgt 0x202db34
        Scheduler.Cycles += CPUTiming.JumpCycles(33741620, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 1, true);
        if (ctx.Z) { // beq 0x202db38
            Scheduler.Cycles += CPUTiming.JumpCycles(33741624, true);
            goto rrt_0202DB38_5;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(33741646, true);
        goto rrt_0202DB4E_8;
    }
// Reached from the above-0x30 branch or on resume; it only charges cycles and joins the loop test.
rrt_0202DB34_4:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33741646, true);
    goto rrt_0202DB4E_8;
rrt_0202DB38_5:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741600, 4, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 1, true);
    // Both optional calls get the same arguments: R0 = address of offset 28, R1 = word at offset
    // 16, R2 = chunk size.
    ctx.R1 = Loads.Word(ctx.R5 + 16); // ldr r1, [r5, #0x10]
    ctx.R0 = ctx.R7; // mov r0, r7
    {
        var temp = ctx.R4;
        var result = temp + 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < temp;
        ctx.V = (int)((temp ^ result) & (0u ^ result)) < 0;
        ctx.R2 = result;
    } // adds r2, r4, #0
    Scheduler.Cycles += CPUTiming.JumpCycles(33575476, false);
    ctx.R14 = 33741635;
    Recomp.PushActiveCall(33741634);
    Funcs.FUN_02005234(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741634)) return;
rrt_0202DB42_6:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33741646, true);
    goto rrt_0202DB4E_8;
rrt_0202DB44_7:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 5, true);
    ctx.R1 = Loads.Word(ctx.R5 + 16); // ldr r1, [r5, #0x10]
    ctx.R0 = ctx.R7; // mov r0, r7
    {
        var temp = ctx.R4;
        var result = temp + 0u;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < temp;
        ctx.V = (int)((temp ^ result) & (0u ^ result)) < 0;
        ctx.R2 = result;
    } // adds r2, r4, #0
    Scheduler.Cycles += CPUTiming.JumpCycles(33575648, false);
    ctx.R14 = 33741647;
    Recomp.PushActiveCall(33741646);
    Funcs.FUN_020052E0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741646)) return;
// R0 becomes 1 while the remaining count at offset 8 is nonzero and 0 once it is zero.
rrt_0202DB4E_8:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 3, true);
    ctx.R0 = Loads.Word(ctx.R5 + 8); // ldr r0, [r5, #8]
    {
        var temp = ctx.R0;
        var intermediate = temp - 0;
        ctx.Z = intermediate == 0;
    } // cmp r0, #0
    if (ctx.Z) { // beq 0x202db58
        Scheduler.Cycles += CPUTiming.JumpCycles(33741656, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 2, true);
        ctx.R0 = 1u; // mov r0, #1
        Scheduler.Cycles += CPUTiming.JumpCycles(33741658, true);
        goto rrt_0202DB5A_10;
    }
rrt_0202DB58_9:;
    Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 1, true);
    ctx.R0 = 0u; // mov r0, #0
rrt_0202DB5A_10:;
    uint value;
    do {
        Scheduler.Cycles += CPUTiming.FetchCycles(33741632, 2, true);
        {
            var temp = ctx.R0;
            var intermediate = temp - 0u;
            ctx.N = (int)intermediate < 0;
            ctx.Z = intermediate == 0;
            ctx.C = temp >= 0u;
            ctx.V = (int)((temp ^ 0u) & (temp ^ intermediate)) < 0;
        } // cmp r0, #0
        // A nonzero R0 starts another chunk; only zero falls through to the epilogue.
        if (!ctx.Z) { // bne 0x202db00
            Scheduler.Cycles += CPUTiming.JumpCycles(33741568, true);
            goto rrt_0202DB00_0;
        }
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33741632, 1, true);
        {
            uint old = ctx.R13;
            uint address = old;
            ctx.R3 = Memory.Read32(address);
            ctx.R4 = Memory.Read32(address + 4);
            ctx.R5 = Memory.Read32(address + 8);
            ctx.R6 = Memory.Read32(address + 12);
            ctx.R7 = Memory.Read32(address + 16);
            // The saved R14 is popped into value rather than a register, because it serves as the
            // branch target.
            value = Memory.Read32(address + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = old + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            // A popped address equal to the entry link value is a normal return, which leaves the
            // loop to set Thumb state and exit.
            if ((value & ~1u) == returnTarget) break;
            switch (value & ~1u) {
            case 33741568: goto rrt_0202DB00_0;
            case 33741578: goto rrt_0202DB0A_1;
            case 33741612: goto rrt_0202DB2C_3;
            case 33741620: goto rrt_0202DB34_4;
            case 33741624: goto rrt_0202DB38_5;
            case 33741636: goto rrt_0202DB44_7;
            case 33741646: goto rrt_0202DB4E_8;
            case 33741656: goto rrt_0202DB58_9;
            case 33741658: goto rrt_0202DB5A_10;
            default: {
                // An address inside this range that matches no label raises a jump error.
                // Addresses outside it run as an indirect jump, followed by a tail jump toward the
                // caller's target.
                if ((value & ~1u) is >= 33741558 and < 33741664) throw Recomp.JumpError("FUN_0202DAF4", 33741662, value);
                var returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
                break;
            }
            }
        }
    } while(false);
    // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (value & 0x1) << 5, 255); // bx r14
}

    }
}
