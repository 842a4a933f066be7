/*
 * Recompiled ARM9 Thumb routines that work on memory through a RecompContext and charge CPU cycles
 * to Scheduler.Cycles as they run. One routine fills a six-word record, and one walks a linked
 * list of nodes, calling up to three routines per node depending on the node's fields. One picks a
 * mode of 1 or 3 from a flag bit and tail-jumps to a fixed address. The last calls a function
 * pointer for each element of a strided array, between two setup/teardown calls. Each block first
 * checks Scheduler.NextEvent. After each call the code checks for unwinding, and on entry it can
 * resume at a recorded block.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills the record at R0: constant words at offsets 0 and 4, and zero in the words at
            /// offsets 8, 12, 16 and 20; R0 is left unchanged.
            /// </summary>
            public static void FUN_020339D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020339d8);
                // Caller's return address without the Thumb bit; at exit a return to this address
                // counts as a plain return, and any other target needs a jump.
                uint return_pc_base = ctx.R14 & ~1u;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020339c0, 4, true) + CPUTiming.FetchCycles(0x020339e0, 6, true);
    Recomp.NoteBlock(ctx, 0x020339d8u);
// Pending scheduler events are handled before the block's work, once the charged cycles reach
// NextEvent.
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x020339d8);
}
    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)(0x020339ec));
ctx.R1 = 0x020fa91c;
Memory.Write32(ctx.R0, ctx.R1);
    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)(0x020339f0));
ctx.R1 = 0x020fa92c;
Memory.Write32((uint)(ctx.R0 + 4), ctx.R1);
// N and Z are set as a flag-setting move of zero would set them (N clear, Z set), and this zero is
// then stored four times.
ctx.R1 = 0;
ctx.N = (int)(ctx.R1) < 0; 
ctx.Z = ctx.R1 == 0; 
Memory.Write32((uint)(ctx.R0 + 16), ctx.R1);
Memory.Write32((uint)(ctx.R0 + 12), ctx.R1);
Memory.Write32((uint)(ctx.R0 + 8), ctx.R1);
Memory.Write32((uint)(ctx.R0 + 20), ctx.R1);
uint return_pc_ctx = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(return_pc_ctx, (return_pc_ctx & 1U) == 1U);
            // A return to the saved address just returns; a target inside this function throws a
            // jump error; any other target runs through IndirectJump and then TailJump. The T bit
            // then follows bit 0 of R14.
            if ((return_pc_ctx & ~1U) != return_pc_base) { if (((return_pc_ctx & ~1U) >= 0x020339dau && (return_pc_ctx & ~1U) <= 0x020339f3u)) throw Recomp.JumpError("FUN_020339D8", 0x020339ea, return_pc_ctx); uint return_pc_ctx_lr = ctx.R14; Recomp.IndirectJump(ctx, return_pc_ctx); Recomp.TailJump(ctx, return_pc_ctx_lr, return_pc_base); } ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Walks a list whose first node comes from the word at R0+8 and whose next link is at node
        /// offset 20, with R1 kept in R5 and passed on. R4 and R5 must survive each callee for the
        /// loop to go on.
        /// </summary>
        public static void FUN_020339F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020339f4);
            uint return_pc_base = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the recorded block
            // instead of running from the top.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02033a00)) goto block_02033a00; if (Recomp.TakePendingResume(0x02033a16)) goto block_02033a16; if (Recomp.TakePendingResume(0x02033a18)) goto block_02033a18; if (Recomp.TakePendingResume(0x02033a1c)) goto block_02033a1c; if (Recomp.TakePendingResume(0x02033a26)) goto block_02033a26; if (Recomp.TakePendingResume(0x02033a28)) goto block_02033a28; if (Recomp.TakePendingResume(0x02033a32)) goto block_02033a32; if (Recomp.TakePendingResume(0x02033a40)) goto block_02033a40; if (Recomp.TakePendingResume(0x02033a42)) goto block_02033a42; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020339e0, 6, true);
    Recomp.NoteBlock(ctx, 0x020339f4u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x020339f4);
}
// Pushes R3 to R7 and LR as six words, so the stack pointer drops by 24; the pops at the end read
// them back in the same order.
uint sp_backup = ctx.R13;
ctx.R13 = sp_backup - 24;
Memory.Write32(sp_backup - 24, ctx.R3);
Memory.Write32(sp_backup - 20, ctx.R4);
Memory.Write32(sp_backup - 16, ctx.R5);
Memory.Write32(sp_backup - 12, ctx.R6);
Memory.Write32(sp_backup - 8, ctx.R7);
Memory.Write32(sp_backup - 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_backup - 24, 6, true);
ctx.R7 = 2;
ctx.R5 = ctx.R1;
ctx.R4 = Word(ctx.R0 + 8);
// 2 minus 3 wraps to 0xFFFFFFFF, so R6 holds -1 as the marker compared against node offset 36.
ctx.R6 = ctx.R7 - 3;
    // The loop test runs first, so a zero first-node pointer skips the list and goes straight to
    // the pops.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a42, true);
    goto block_02033a42;
#pragma warning disable CS0164
block_02033a00:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 3, true);
    Recomp.NoteBlock(ctx, 0x02033a00u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x02033a00);
}
// A node whose word at offset 36 is -1 takes the FUN_02022C0C path; any other value goes on to the
// checks below.
ctx.R2 = Word(ctx.R4 + 36);
uint subtmp_1 = ctx.R2 - ctx.R6;
ctx.Z = subtmp_1 == 0; 
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a28, true);
    goto block_02033a28;
}
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 2, true);
uint cmptmp_1a = ctx.R5;
uint cmptmp_1b = 0;
uint cmptmp_1o = (uint)(cmptmp_1a - cmptmp_1b);
ctx.N = (int)(cmptmp_1o) < 0; 
ctx.Z = cmptmp_1o == 0; 
ctx.C = cmptmp_1a >= cmptmp_1b; 
ctx.V = (int)((cmptmp_1a ^ cmptmp_1b) & (cmptmp_1a ^ cmptmp_1o)) < 0; 
// A nonzero R5 goes straight to the FUN_02022D44 call, without checking the byte.
if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a1c, true);
    goto block_02033a1c;
}
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 4, true);
ctx.R0 = Word(ctx.R4 + 28);
// Reads the signed byte at index 2 (R7) of the buffer at node offset 28.
ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R7);
uint cmptmp_2 = ctx.R0;
ctx.Z = cmptmp_2 == 0; 
// R0 becomes 1 when that byte is zero and 0 otherwise; R0 of 0 skips the call, so the call runs
// only for a zero byte.
if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a16, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 2, true);
ctx.R0 = 1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a18, true);
    goto block_02033a18;
}
#pragma warning disable CS0164
block_02033a16:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 1, true);
ctx.R0 = 0;
#pragma warning disable CS0164
block_02033a18:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 2, true);
uint cmptmp_3a = ctx.R0;
uint cmptmp_3b = 0;
uint cmptmp_3o = (uint)(cmptmp_3a - cmptmp_3b);
ctx.N = (int)(cmptmp_3o) < 0; 
ctx.Z = cmptmp_3o == 0; 
ctx.C = cmptmp_3a >= cmptmp_3b; 
ctx.V = (int)((cmptmp_3a ^ cmptmp_3b) & (cmptmp_3a ^ cmptmp_3o)) < 0; 
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a32, true);
    goto block_02033a32;
}
#pragma warning disable CS0164
block_02033a1c:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a00, 2, true) + CPUTiming.FetchCycles(0x02033a20, 3, true);
// FUN_02022D44 gets R0 from offset 24, R1 from offset 28, R2 from offset 36 (loaded in the block
// at 0x02033a00) and R3 from offset 40.
ctx.R0 = Word(ctx.R4 + 24);
ctx.R1 = Word(ctx.R4 + 28);
ctx.R3 = Word(ctx.R4 + 40);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D44, true);
// LR gets the resume address with bit 0 set, so the callee returns in Thumb state; the active-call
// push lets an unwind find this site.
ctx.R14 = 0x02033a27;
Recomp.PushActiveCall(0x02033a26);
    FUN_02022D44(ctx);
Recomp.PopActiveCall();
// If an unwind is under way and cannot resume here, this function returns at once and skips the
// rest of its work.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a26)) { return; }
#pragma warning disable CS0164
block_02033a26:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a20, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a32, true);
    goto block_02033a32;
#pragma warning disable CS0164
block_02033a28:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a20, 5, true);
// FUN_02022C0C gets offset 24, offset 28, and R5 as R2.
ctx.R0 = Word(ctx.R4 + 24);
ctx.R1 = Word(ctx.R4 + 28);
uint addtmp_1a = ctx.R5;
uint addtmp_1b = 0;
uint addtmp_1c = (uint)(addtmp_1a + addtmp_1b);
ctx.N = (int)(addtmp_1c) < 0; 
ctx.Z = addtmp_1c == 0; 
ctx.C = addtmp_1c < addtmp_1a; 
ctx.V = (int)((addtmp_1a ^ addtmp_1c) & (addtmp_1b ^ addtmp_1c)) < 0; 
ctx.R2 = addtmp_1c;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C0C, true);
ctx.R14 = 0x02033a33;
Recomp.PushActiveCall(0x02033a32);
    FUN_02022C0C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a32)) { return; }
#pragma warning disable CS0164
block_02033a32:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a20, 3, true);
// A nonzero word at offset 32 leads to FUN_02022BA8 with R0 from offset 24, that word as R1, and
// R5 as R2; zero skips the call.
ctx.R1 = Word(ctx.R4 + 32);
uint cmptmp_4 = ctx.R1;
ctx.Z = cmptmp_4 == 0; 
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a40, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a20, 4, true);
ctx.R0 = Word(ctx.R4 + 24);
uint addtmp_2a = ctx.R5;
uint addtmp_2b = 0;
uint addtmp_2c = (uint)(addtmp_2a + addtmp_2b);
ctx.N = (int)(addtmp_2c) < 0; 
ctx.Z = addtmp_2c == 0; 
ctx.C = addtmp_2c < addtmp_2a; 
ctx.V = (int)((addtmp_2a ^ addtmp_2c) & (addtmp_2b ^ addtmp_2c)) < 0; 
ctx.R2 = addtmp_2c;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02022BA8, true);
ctx.R14 = 0x02033a41;
Recomp.PushActiveCall(0x02033a40);
    FUN_02022BA8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a40)) { return; }
}
#pragma warning disable CS0164
block_02033a40:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 1, true);
// Moves to the next node through the link at offset 20.
ctx.R4 = Word(ctx.R4 + 20);
#pragma warning disable CS0164
block_02033a42:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 2, true);
uint cmptmp_6a = ctx.R4;
uint cmptmp_6b = 0;
uint cmptmp_6o = (uint)(cmptmp_6a - cmptmp_6b);
ctx.N = (int)(cmptmp_6o) < 0; 
ctx.Z = cmptmp_6o == 0; 
ctx.C = cmptmp_6a >= cmptmp_6b; 
ctx.V = (int)((cmptmp_6a ^ cmptmp_6b) & (cmptmp_6a ^ cmptmp_6o)) < 0; 
// The loop goes on while R4 is nonzero, so a zero link ends the walk.
if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a00, true);
    goto block_02033a00;
}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02033a40, 1, true);
sp_backup = ctx.R13;
ctx.R3 = Memory.Read32(sp_backup);
ctx.R4 = Memory.Read32(sp_backup + 4);
ctx.R5 = Memory.Read32(sp_backup + 8);
ctx.R6 = Memory.Read32(sp_backup + 12);
ctx.R7 = Memory.Read32(sp_backup + 16);
// The saved LR is popped as the return target, not restored into R14.
uint return_pc_2 = Memory.Read32(sp_backup + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_backup, 6, false);
ctx.R13 = sp_backup + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(return_pc_2, (return_pc_2 & 1U) == 1U);
// A popped target equal to the entry return address returns plainly. One of this function's block
// addresses jumps back into it. Any other inside address throws, and an outside one runs
// IndirectJump and TailJump.
if ((return_pc_2 & ~1U) != return_pc_base) { switch (return_pc_2 & ~1U) { case 0x02033a00u: goto block_02033a00; case 0x02033a16u: goto block_02033a16; case 0x02033a18u: goto block_02033a18; case 0x02033a1cu: goto block_02033a1c; case 0x02033a28u: goto block_02033a28; case 0x02033a32u: goto block_02033a32; case 0x02033a40u: goto block_02033a40; case 0x02033a42u: goto block_02033a42; } if (((return_pc_2 & ~1U) >= 0x020339f6u && (return_pc_2 & ~1U) <= 0x02033a47u)) throw Recomp.JumpError("FUN_020339F4", 0x02033a46, return_pc_2); uint return_pc_2_lr = ctx.R14; Recomp.IndirectJump(ctx, return_pc_2); Recomp.TailJump(ctx, return_pc_2_lr, return_pc_base); }
    // The T bit follows bit 0 of the popped address, e.g. 0x02033a27 sets Thumb state.
    ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((return_pc_2 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Picks R1 from bit 5 of a halfword: 3 when set, 1 when clear. It moves the old R1 to R2,
        /// keeps R0, and branches to 0x02027069.
        /// </summary>
        public static void FUN_02033A48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02033a48);
            uint return_pc_base = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02033a5c)) goto block_02033a5c; if (Recomp.TakePendingResume(0x02033a5e)) goto block_02033a5e; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 8, true);
    Recomp.NoteBlock(ctx, 0x02033a48u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x02033a48);
}
ctx.R2 = ctx.R1;
ctx.R1 = ctx.R0;
uint addtmp_1a = ctx.R1;
uint addtmp_1b = 148;
// Adds 148 to R0 to reach the word holding a pointer; only C and V come from this add.
uint addtmp_1c = (uint)(addtmp_1a + addtmp_1b);
ctx.C = addtmp_1c < addtmp_1a; 
ctx.V = (int)((addtmp_1a ^ addtmp_1c) & (addtmp_1b ^ addtmp_1c)) < 0; 
ctx.R1 = addtmp_1c;
ctx.R1 = Word(ctx.R1);
// The halfword at offset 10 of that pointer is tested with mask 32, e.g. 0x0024 gives 3 and 0x0010
// gives 1.
ctx.R3 = Halfword(ctx.R1 + 10);
ctx.R1 = 32;
uint tsttmp_1a = ctx.R1 & ctx.R3;
ctx.Z = tsttmp_1a == 0; 
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a5c, true);
    goto block_02033a5c;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 2, true);
uint movtmp_1 = 3;
ctx.N = (int)(movtmp_1) < 0; 
ctx.Z = movtmp_1 == 0; 
ctx.R1 = movtmp_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a5e, true);
    goto block_02033a5e;
}
#pragma warning disable CS0164
block_02033a5c:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 1, true);
uint movtmp_2 = 1;
ctx.N = (int)(movtmp_2) < 0; 
ctx.Z = movtmp_2 == 0; 
ctx.R1 = movtmp_2;
#pragma warning disable CS0164
block_02033a5e:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a40, 1, true) + CPUTiming.FetchCycles(0x02033a60, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)(0x02033a64));
// Bit 0 of the target marks a Thumb entry; the branch leaves LR as it was, so the target returns
// straight to this function's caller.
ctx.R3 = 0x02027069;
uint return_pc_1 = ctx.R3;
    Scheduler.Cycles += CPUTiming.JumpCycles(return_pc_1, (return_pc_1 & 1U) == 1U);
// The target lies outside this function, so it runs through IndirectJump and then TailJump with
// the caller's LR.
if ((return_pc_1 & ~1U) != return_pc_base) { switch (return_pc_1 & ~1U) { case 0x02033a5cu: goto block_02033a5c; case 0x02033a5eu: goto block_02033a5e; } if (((return_pc_1 & ~1U) >= 0x02033a4au && (return_pc_1 & ~1U) <= 0x02033a67u)) throw Recomp.JumpError("FUN_02033A48", 0x02033a60, return_pc_1); uint return_pc_1_lr = ctx.R14; Recomp.IndirectJump(ctx, return_pc_1); Recomp.TailJump(ctx, return_pc_1_lr, return_pc_base); }
    // Unlike the other exits, the T bit here comes from bit 0 of R14, not from the branch target.
    ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02026E04 with R0. The count and stride come from the words at offsets 4 and 0
        /// of the R0 it returns. A function pointer is then called once per element starting at the
        /// original R0, and FUN_02026CE8 is called with the original R0 at the end.
        /// </summary>
        public static void FUN_02033A68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02033a68);
            uint return_pc_base = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02033a70)) goto block_02033a70; if (Recomp.TakePendingResume(0x02033a78)) goto block_02033a78; if (Recomp.TakePendingResume(0x02033a80)) goto block_02033a80; if (Recomp.TakePendingResume(0x02033a84)) goto block_02033a84; if (Recomp.TakePendingResume(0x02033a8e)) goto block_02033a8e; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a60, 4, true);
    Recomp.NoteBlock(ctx, 0x02033a68u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x02033a68);
}
uint sp_backup = ctx.R13;
ctx.R13 = sp_backup - 24;
Memory.Write32(sp_backup - 24, ctx.R3);
Memory.Write32(sp_backup - 20, ctx.R4);
Memory.Write32(sp_backup - 16, ctx.R5);
Memory.Write32(sp_backup - 12, ctx.R6);
Memory.Write32(sp_backup - 8, ctx.R7);
Memory.Write32(sp_backup - 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_backup - 24, 6, true);
uint addtmp_7a = ctx.R0;
uint addtmp_7b = 0;
uint addtmp_7c = (uint)(addtmp_7a + addtmp_7b);
ctx.N = (int)(addtmp_7c) < 0; 
ctx.Z = addtmp_7c == 0; 
ctx.C = addtmp_7c < addtmp_7a; 
ctx.V = (int)((addtmp_7a ^ addtmp_7c) & (addtmp_7b ^ addtmp_7c)) < 0; 
// R7 keeps the original R0 across all the calls, as the array base and the last call's argument.
ctx.R7 = addtmp_7c;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
ctx.R14 = 0x02033a71;
Recomp.PushActiveCall(0x02033a70);
    FUN_02026E04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a70)) { return; }
#pragma warning disable CS0164
block_02033a70:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a60, 4, true);
ctx.R4 = ctx.R7;
// R6 is the stride and R5 the count, both read through the R0 that FUN_02026E04 returns.
ctx.R6 = Word(ctx.R0);
ctx.R5 = Word(ctx.R0 + 4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a84, true);
    // The count is tested before the first call, so a count of zero makes no indirect calls.
    goto block_02033a84;
#pragma warning disable CS0164
block_02033a78:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a60, 4, true);
    Recomp.NoteBlock(ctx, 0x02033a78u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 0x02033a78);
}
uint addtmp_9a = ctx.R4;
uint addtmp_9b = 0;
uint addtmp_9c = (uint)(addtmp_9a + addtmp_9b);
ctx.N = (int)(addtmp_9c) < 0; 
ctx.Z = addtmp_9c == 0; 
ctx.C = addtmp_9c < addtmp_9a; 
ctx.V = (int)((addtmp_9a ^ addtmp_9c) & (addtmp_9b ^ addtmp_9c)) < 0; 
ctx.R0 = addtmp_9c;
// Each element's first word points to a table whose first word is the call target; the element
// address is passed in R0.
ctx.R1 = Word(ctx.R0);
ctx.R1 = Word(ctx.R1);
uint return_pc_2 = ctx.R1;
ctx.R14 = 0x02033a81;
    Scheduler.Cycles += CPUTiming.JumpCycles(return_pc_2, (return_pc_2 & 1U) == 1U);
ctx.R14 = 0x02033a81;
    // The target is resolved at run time through LookupFunc, with LR set to the return address
    // with bit 0 set.
    Recomp.LookupFunc(return_pc_2)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a80)) { return; }
#pragma warning disable CS0164
block_02033a80:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a80, 2, true);
// For example, stride 16 and count 3 give calls for elements at R7, R7+16 and R7+32.
ctx.R4 = ctx.R4 + ctx.R6;
ctx.R5 = ctx.R5 - 1;
#pragma warning disable CS0164
block_02033a84:
#pragma warning restore CS0164
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a80, 2, true);
uint subtmp_3 = ctx.R5;
ctx.Z = subtmp_3 == 0; 
if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a78, true);
    goto block_02033a78;
}
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033a80, 3, true);
uint addtmp_8a = ctx.R7;
uint addtmp_8b = 0;
uint addtmp_8c = (uint)(addtmp_8a + addtmp_8b);
ctx.N = (int)(addtmp_8c) < 0; 
ctx.Z = addtmp_8c == 0; 
ctx.C = addtmp_8c < addtmp_8a; 
ctx.V = (int)((addtmp_8a ^ addtmp_8c) & (addtmp_8b ^ addtmp_8c)) < 0; 
// FUN_02026CE8 gets the original R0 after the element loop ends.
ctx.R0 = addtmp_8c;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
ctx.R14 = 0x02033a8f;
Recomp.PushActiveCall(0x02033a8e);
    FUN_02026CE8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033a8e)) { return; }
#pragma warning disable CS0164
block_02033a8e:
#pragma warning restore CS0164
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02033a80, 1, true);
sp_backup = ctx.R13;
ctx.R3 = Memory.Read32(sp_backup);
ctx.R4 = Memory.Read32(sp_backup + 4);
ctx.R5 = Memory.Read32(sp_backup + 8);
ctx.R6 = Memory.Read32(sp_backup + 12);
ctx.R7 = Memory.Read32(sp_backup + 16);
// The saved LR is popped into return_pc_1, and the exit below dispatches on it.
uint return_pc_1 = Memory.Read32(sp_backup + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_backup, 6, false);
ctx.R13 = sp_backup + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(return_pc_1, (return_pc_1 & 1U) == 1U);
// Same exit handling as above: own blocks are jumped to, other inside addresses raise a jump error,
// and the T bit follows bit 0 of the return address.
if ((return_pc_1 & ~1U) != return_pc_base) { switch (return_pc_1 & ~1U) { case 0x02033a78u: goto block_02033a78; case 0x02033a80u: goto block_02033a80; case 0x02033a84u: goto block_02033a84; } if (((return_pc_1 & ~1U) >= 0x02033a6au && (return_pc_1 & ~1U) <= 0x02033a8fu)) throw Recomp.JumpError("FUN_02033A68", 0x02033a8e, return_pc_1); uint return_pc_1_lr = ctx.R14; Recomp.IndirectJump(ctx, return_pc_1); Recomp.TailJump(ctx, return_pc_1_lr, return_pc_base); }    ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((return_pc_1 & 1u) << 5)), 0xFF);
        }
    }
    }
}
