/*
 * Both routines run guest ARM routines against an emulated register context, and both build the
 * same kind of record in the same way. Each saves R4–R6 and LR and asks FUN_037F87C8 for a block,
 * using an area found through a pointer stored in a literal word. If that call returns zero, each
 * calls FUN_027EBBB8 with 2 and returns zero. Otherwise each fills halfword fields of the returned
 * record from the literal pool, from the caller's argument and from the base area, then returns
 * the record address plus 0x10. Blocks are picked by address in a loop, so a pending resume can
 * re-enter after a call.
 */
#pragma warning disable CS0219, CA1707
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recomp of FUN_027f2170 (0x027f2170-0x027f2218)
        /// </summary>
        public static void FUN_027F2170(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027f2170);
            // LR is captured with its Thumb bit cleared before any call overwrites R14, so the
            // epilogue can tell a plain return from any other popped destination.
            uint __retAddr = ctx.R14 & ~1u;
            uint __block = 0x027f2170;
            // When a resume is pending, the first resume address this routine owns picks the
            // starting block; with no match, the routine starts at its entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027f2190))
                    __block = 0x027f2190;
                else if (Recomp.TakePendingResume(0x027f21a0))
                    __block = 0x027f21a0;
                else if (Recomp.TakePendingResume(0x027f21a8))
                    __block = 0x027f21a8;
                else if (Recomp.TakePendingResume(0x027f21bc))
                    __block = 0x027f21bc;
                else if (Recomp.TakePendingResume(0x027f21d4))
                    __block = 0x027f21d4;
                else if (Recomp.TakePendingResume(0x027f21e4))
                    __block = 0x027f21e4;
                else if (Recomp.TakePendingResume(0x027f2208))
                    __block = 0x027f2208;
            }
            // Each block ends by naming the next block in __block, and the following if tests then
            // run in address order, so straight-line flow needs no jump.
            while (true)
            {
                if (__block == 0x027f2170)
                {
                    Scheduler.Cycles += 50;
                    Recomp.NoteBlock(ctx, 0x027f2170);
                    // Events are handled only at entry, after the entry block's cycles are
                    // charged.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x027f2170);
                    // Four words go below SP, lowest address first: R4, R5, R6, then LR, and the
                    // epilogue reads them back in that order.
                    uint __sp = ctx.R13;
                    uint __stack_slot = __sp - 0x10;
                    Memory.Write32(__stack_slot, ctx.R4);
                    Memory.Write32(__stack_slot + 0x04, ctx.R5);
                    Memory.Write32(__stack_slot + 0x08, ctx.R6);
                    Memory.Write32(__stack_slot + 0x0C, ctx.R14);
                    // A discount for four sequential stores from the slot address is taken off the
                    // flat block cost charged above.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__stack_slot, 4);
                    ctx.R13 = __sp - 0x10;
                    // The literal word holds a pointer, and the pointed-to word is the base area;
                    // R5 keeps base+0x344 for field copies later, past the calls.
                    ctx.R1 = Loads.Word(0x027f2210);
                    ctx.R6 = ctx.R0;
                    ctx.R2 = Loads.Word(ctx.R1);
                    ctx.R1 = 0x5e;
                    ctx.R0 = ctx.R2 + 0x188;
                    ctx.R5 = ctx.R2 + 0x344;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027f2190;
                    Recomp.PushActiveCall(0x027f2190);
                    // The call gets R0 = base+0x188 and R1 = 0x5e; its R0 result becomes the
                    // record pointer R4 in the next block.
                    Funcs.FUN_037F87C8(ctx);
                    Recomp.PopActiveCall();
                    // During an unwind, this frame keeps running only if the resume point is this
                    // call's return address; otherwise it returns at once with the stack still
                    // pushed.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2190))
                        return;
                    __block = 0x027f2190;
                }
                if (__block == 0x027f2190)
                {
                    Scheduler.Cycles += 8;
                    uint __cond_val_2 = ctx.R0;
                    // N and Z are set from the result as a flag-setting move would set them, and Z
                    // alone picks the branch.
                    ctx.N = (__cond_val_2 & 0x80000000u) != 0;
                    ctx.Z = __cond_val_2 == 0;
                    ctx.R4 = __cond_val_2;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        __block = 0x027f21a8;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        // The zero-result path passes 2 in R0 to FUN_027EBBB8, and the returned
                        // value is not used.
                        ctx.R0 = 0x2;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027f21a0;
                        Recomp.PushActiveCall(0x027f21a0);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f21a0))
                            return;
                        __block = 0x027f21a0;
                    }
                }
                if (__block == 0x027f21a0)
                {
                    Scheduler.Cycles += 8;
                    // The failure path returns the zero held in R4 and goes straight to the shared
                    // epilogue.
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 22;
                    __block = 0x027f2208;
                }
                if (__block == 0x027f21a8)
                {
                    Scheduler.Cycles += 36;
                    // Only the low 16 bits of the literal word are stored at record+0xC.
                    ctx.R0 = Loads.Word(0x027f2214);
                    ctx.R1 = ctx.R6;
                    Memory.Write16(ctx.R4 + 0xC, (ushort)ctx.R0);
                    ctx.R0 = ctx.R4 + 0x10;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f21bc;
                    Recomp.PushActiveCall(0x027f21bc);
                    // R1 carries the caller's original R0, kept in R6 since entry, and R0 points
                    // at record+0x10.
                    Funcs.FUN_027F29E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f21bc))
                        return;
                    __block = 0x027f21bc;
                }
                if (__block == 0x027f21bc)
                {
                    Scheduler.Cycles += 56;
                    // Two halfwords from the base area, at +0x7c and +0x70, land at record+0x3c
                    // and record+0x3e.
                    ctx.R1 = Loads.Halfword(ctx.R5 + 0x7c);
                    ctx.R0 = ctx.R4 + 0x40;
                    Memory.Write16(ctx.R4 + 0x3c, (ushort)ctx.R1);
                    ctx.R1 = Loads.Halfword(ctx.R5 + 0x70);
                    Memory.Write16(ctx.R4 + 0x3e, (ushort)ctx.R1);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f21d4;
                    Recomp.PushActiveCall(0x027f21d4);
                    Funcs.FUN_027F2A9C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f21d4))
                        return;
                    __block = 0x027f21d4;
                }
                if (__block == 0x027f21d4)
                {
                    Scheduler.Cycles += 16;
                    // The FUN_027F2A9C result is kept in R5 and serves as an offset from
                    // record+0x40 for the next call.
                    ctx.R5 = ctx.R0;
                    ctx.R0 = ctx.R4 + 0x40;
                    ctx.R0 = ctx.R0 + ctx.R5;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f21e4;
                    Recomp.PushActiveCall(0x027f21e4);
                    Funcs.FUN_027F2B0C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f21e4))
                        return;
                    __block = 0x027f21e4;
                }
                if (__block == 0x027f21e4)
                {
                    Scheduler.Cycles += 80;
                    // For example, results 0x30 and 0x10 give 0x30+0x10+4 = 0x44, stored at
                    // record+0x16.
                    ctx.R0 = ctx.R5 + ctx.R0;
                    ctx.R0 = ctx.R0 + 0x04;
                    Memory.Write16(ctx.R4 + 0x16, (ushort)ctx.R0);
                    // The sum is read back from memory, so the +0x22 field comes from the
                    // truncated 16-bit value: 0xFFFC becomes 0x0018 there, not 0x10018.
                    ctx.R1 = Loads.Halfword(ctx.R4 + 0x16);
                    ctx.R0 = 0x0;
                    ctx.R1 = ctx.R1 + 0x1c;
                    Memory.Write16(ctx.R4 + 0x22, (ushort)ctx.R1);
                    Memory.Write16(ctx.R4 + 0x24, (ushort)ctx.R0);
                    // The success path returns record+0x10, not the record base.
                    ctx.R0 = ctx.R4 + 0x10;
                    __block = 0x027f2208;
                }
                uint __r0_1;
                uint __dest;
                // The epilogue restores R4–R6 and LR from the stack and adds 0x10 back to SP; if
                // the popped address is this epilogue block's own address, the pop runs again.
                do
                {
                    Scheduler.Cycles += 10;
                    uint __stack_slot_1 = ctx.R13;
                    uint __sp_1 = __stack_slot_1;
                    ctx.R4 = Memory.Read32(__sp_1);
                    ctx.R5 = Memory.Read32(__sp_1 + 0x04);
                    ctx.R6 = Memory.Read32(__sp_1 + 0x08);
                    ctx.R14 = Memory.Read32(__sp_1 + 0x0C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_1, 4);
                    ctx.R13 = __stack_slot_1 + 0x10;
                    __r0_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__r0_1, (__r0_1 & 1u) != 0u);
                    __dest = __r0_1 & ~1u;
                    // The loop stops on a normal return or on a return into the branch-target
                    // block inside this routine.
                    if (__dest == __retAddr || __dest == 0x027f21a8)
                        break;
                }
                while (__dest == 0x027f2208);
                if (__dest != __retAddr)
                {
                    // A popped address equal to the success-path block re-enters the dispatch loop
                    // there and skips the resume checks.
                    if (__dest == 0x027f21a8)
                    {
                        __block = 0x027f21a8;
                        continue;
                    }
                    // The unsigned subtraction covers 0x027f2172 to 0x027f220f; the entry address
                    // 0x027f2170 wraps to a huge value, so it falls through to the indirect jump
                    // instead of the error.
                    if (__dest - 0x027f2172u < 0x9eu)
                        throw Recomp.JumpError("FUN_027F2170", 0x027f220cu, __r0_1);
                    uint __lr = ctx.R14;
                    // Any other destination is run as an indirect jump, and TailJump then deals
                    // with the LR captured before it against this routine's return address.
                    Recomp.IndirectJump(ctx, __r0_1);
                    Recomp.TailJump(ctx, __lr, __retAddr);
                }
                // The CPSR T bit (bit 5) is set from bit 0 of the popped LR, so an odd return
                // address leaves the core in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            }
        }

        // ===== FUN_027f2218 =====

        /// <summary>
        /// Recomp of FUN_027f2218 (0x027f2218-0x027f22cc)
        /// </summary>
        public static void FUN_027F2218(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027f2218);
            uint __retAddr = ctx.R14 & ~1u;
            uint __block = 0x027f2218;
            // The resume list has one more entry than the routine above, for the extra call
            // returning at 0x027f2280.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027f2238))
                    __block = 0x027f2238;
                else if (Recomp.TakePendingResume(0x027f2248))
                    __block = 0x027f2248;
                else if (Recomp.TakePendingResume(0x027f2250))
                    __block = 0x027f2250;
                else if (Recomp.TakePendingResume(0x027f2264))
                    __block = 0x027f2264;
                else if (Recomp.TakePendingResume(0x027f2280))
                    __block = 0x027f2280;
                else if (Recomp.TakePendingResume(0x027f2288))
                    __block = 0x027f2288;
                else if (Recomp.TakePendingResume(0x027f2298))
                    __block = 0x027f2298;
                else if (Recomp.TakePendingResume(0x027f22bc))
                    __block = 0x027f22bc;
            }
            while (true)
            {
                if (__block == 0x027f2218)
                {
                    Scheduler.Cycles += 50;
                    Recomp.NoteBlock(ctx, 0x027f2218);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x027f2218);
                    uint __sp = ctx.R13;
                    uint __stack_slot = __sp - 0x10;
                    Memory.Write32(__stack_slot, ctx.R4);
                    Memory.Write32(__stack_slot + 0x04, ctx.R5);
                    Memory.Write32(__stack_slot + 0x08, ctx.R6);
                    Memory.Write32(__stack_slot + 0x0C, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__stack_slot, 4);
                    ctx.R13 = __sp - 0x10;
                    // The literal supplies the pointer to the base area as before; R1 = 0x64 is
                    // the only change in this first call's arguments.
                    ctx.R1 = Loads.Word(0x027f22c4);
                    ctx.R6 = ctx.R0;
                    ctx.R2 = Loads.Word(ctx.R1);
                    ctx.R1 = 0x64;
                    ctx.R0 = ctx.R2 + 0x188;
                    ctx.R5 = ctx.R2 + 0x344;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027f2238;
                    Recomp.PushActiveCall(0x027f2238);
                    Funcs.FUN_037F87C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2238))
                        return;
                    __block = 0x027f2238;
                }
                if (__block == 0x027f2238)
                {
                    Scheduler.Cycles += 8;
                    uint __cond_val_2 = ctx.R0;
                    ctx.N = (__cond_val_2 & 0x80000000u) != 0;
                    ctx.Z = __cond_val_2 == 0;
                    ctx.R4 = __cond_val_2;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        __block = 0x027f2250;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        ctx.R0 = 0x2;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027f2248;
                        Recomp.PushActiveCall(0x027f2248);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2248))
                            return;
                        __block = 0x027f2248;
                    }
                }
                if (__block == 0x027f2248)
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 22;
                    __block = 0x027f22bc;
                }
                if (__block == 0x027f2250)
                {
                    Scheduler.Cycles += 36;
                    // The halfword stored at record+0xC comes from this routine's own literal word
                    // at 0x027f22c8.
                    ctx.R0 = Loads.Word(0x027f22c8);
                    ctx.R1 = ctx.R6;
                    Memory.Write16(ctx.R4 + 0xC, (ushort)ctx.R0);
                    ctx.R0 = ctx.R4 + 0x10;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f2264;
                    Recomp.PushActiveCall(0x027f2264);
                    Funcs.FUN_027F29E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2264))
                        return;
                    __block = 0x027f2264;
                }
                if (__block == 0x027f2264)
                {
                    Scheduler.Cycles += 60;
                    ctx.R1 = Loads.Halfword(ctx.R5 + 0x7c);
                    ctx.R0 = ctx.R4 + 0x40;
                    Memory.Write16(ctx.R4 + 0x3c, (ushort)ctx.R1);
                    // R2 carries the +0x70 halfword here, because R1 is taken up by the second
                    // argument of the following call.
                    ctx.R2 = Loads.Halfword(ctx.R5 + 0x70);
                    ctx.R1 = ctx.R5 + 0x82;
                    Memory.Write16(ctx.R4 + 0x3e, (ushort)ctx.R2);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f2280;
                    Recomp.PushActiveCall(0x027f2280);
                    // The extra call gets R0 = record+0x40 and R1 = base+0x344+0x82, so the later
                    // fields begin at record+0x46 instead of +0x40.
                    Funcs.FUN_027EAC68(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2280))
                        return;
                    __block = 0x027f2280;
                }
                if (__block == 0x027f2280)
                {
                    Scheduler.Cycles += 8;
                    // The record base in R4 is kept across the call, so the offset is recomputed
                    // from it and does not rely on R0 coming back unchanged.
                    ctx.R0 = ctx.R4 + 0x46;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f2288;
                    Recomp.PushActiveCall(0x027f2288);
                    Funcs.FUN_027F2A9C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2288))
                        return;
                    __block = 0x027f2288;
                }
                if (__block == 0x027f2288)
                {
                    Scheduler.Cycles += 16;
                    ctx.R5 = ctx.R0;
                    ctx.R0 = ctx.R4 + 0x46;
                    ctx.R0 = ctx.R0 + ctx.R5;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027f2298;
                    Recomp.PushActiveCall(0x027f2298);
                    Funcs.FUN_027F2B0C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f2298))
                        return;
                    __block = 0x027f2298;
                }
                if (__block == 0x027f2298)
                {
                    Scheduler.Cycles += 80;
                    ctx.R0 = ctx.R5 + ctx.R0;
                    // The added constant is 0x0a here, so results 0x30 and 0x10 give 0x4A at
                    // record+0x16.
                    ctx.R0 = ctx.R0 + 0x0a;
                    Memory.Write16(ctx.R4 + 0x16, (ushort)ctx.R0);
                    ctx.R1 = Loads.Halfword(ctx.R4 + 0x16);
                    // This variant stores 0x20 at record+0x24, where the routine above stores
                    // zero.
                    ctx.R0 = 0x20;
                    ctx.R1 = ctx.R1 + 0x1c;
                    Memory.Write16(ctx.R4 + 0x22, (ushort)ctx.R1);
                    Memory.Write16(ctx.R4 + 0x24, (ushort)ctx.R0);
                    ctx.R0 = ctx.R4 + 0x10;
                    __block = 0x027f22bc;
                }
                uint __r0_1;
                uint __dest;
                do
                {
                    Scheduler.Cycles += 10;
                    uint __stack_slot_1 = ctx.R13;
                    uint __sp_1 = __stack_slot_1;
                    ctx.R4 = Memory.Read32(__sp_1);
                    ctx.R5 = Memory.Read32(__sp_1 + 0x04);
                    ctx.R6 = Memory.Read32(__sp_1 + 0x08);
                    ctx.R14 = Memory.Read32(__sp_1 + 0x0C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_1, 4);
                    ctx.R13 = __stack_slot_1 + 0x10;
                    __r0_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__r0_1, (__r0_1 & 1u) != 0u);
                    __dest = __r0_1 & ~1u;
                    if (__dest == __retAddr || __dest == 0x027f2250)
                        break;
                }
                while (__dest == 0x027f22bc);
                if (__dest != __retAddr)
                {
                    if (__dest == 0x027f2250)
                    {
                        __block = 0x027f2250;
                        continue;
                    }
                    // Here the error range is 0x027f221a to 0x027f22c3, which stops just below the
                    // two literal words at 0x027f22c4 and 0x027f22c8.
                    if (__dest - 0x027f221au < 0xaau)
                        throw Recomp.JumpError("FUN_027F2218", 0x027f22c0u, __r0_1);
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __r0_1);
                    Recomp.TailJump(ctx, __lr, __retAddr);
                }
                // As above, the Thumb bit follows bit 0 of the restored LR before control goes
                // back to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
