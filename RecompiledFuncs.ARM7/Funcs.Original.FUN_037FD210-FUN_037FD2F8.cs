/*
 * Emulates a group of ARM7 routines against a shared RecompContext register file and the global
 * Scheduler cycle counter. Each entry logs itself, charges cycles, services due events, runs its
 * body, then returns through R14, setting the CPSR Thumb bit from bit 0 of the return address. The
 * small helpers leave a result in R0 or store one word into a table. The rest maintain a doubly
 * linked list of blocks, with a previous link at +0, a next link at +4 and a length at +8.
 * FUN_037FD2B0 unlinks a block. FUN_037FD2D8 pushes R3 and R14, then walks the list through
 * FUN_037FD2F8 and static_1_037FD2E8 to insert R1 and merge it with adjacent blocks, and the
 * pushed pair is popped at L_037FD378.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads the word at 0x037FD240 into R1. If it is zero, R0 comes back unchanged; otherwise
        /// R0 is recomputed from R0 or R2 depending on the sign of that word.
        /// </summary>
        public static void FUN_037FD210(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD210u);
            // Entry return address with the Thumb bit cleared; the epilogue compares the final R14
            // against it to tell a plain return from a redirected jump.
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FD210u);
            // Lets pending scheduler events run once the cycle budget is reached, before any
            // register is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD210u);

            ctx.R1 = Loads.Word(0x037FD240u); // LDR R1, [PC+0x28]
            {
                uint s = ctx.R1, b = 0u, r = s - b;
                // Models a flag-setting compare of R1 with zero. Because the subtrahend is zero, C
                // is always set and V always clear, so N alone reflects the sign of R1.
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // Zero word: R0 is returned as passed in.
            if (ctx.Z != false)
            {
                {
                    uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                    if ((t & ~1u) != callerRa)
                    {
                        // The single unsigned subtraction tests whether the target lies in
                        // 0x037FD212..0x037FD227, the body of this routine, which has no labels to
                        // resume at, so such a target raises a jump error.
                        if (((t & ~1u)-0x037FD212u) < 22u) throw Recomp.JumpError("FUN_037FD210",0x037FD218u,t);
                        uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                    }
                    // Sets CPSR bit 5 (Thumb state) from bit 0 of R14, following ARM interworking,
                    // where the low bit of a branch target selects Thumb.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                }
                return;
            }
            // Both conditional subtracts read the same flags, so exactly one runs. With V clear, a
            // negative R1 such as 0xFFFFFFF0 gives R0 = R0 + 16, and a positive R1 of 16 gives R0
            // = R2 - 16.
            Scheduler.Cycles += 6; // fell through
            // SUBMI R0, R0,R1
            if (ctx.N != ctx.V) ctx.R0 = ctx.R0 - ctx.R1;
            // SUBGE R0, R2,R1
            if (ctx.N == ctx.V) ctx.R0 = ctx.R2 - ctx.R1;
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    if (((t & ~1u)-0x037FD212u) < 22u) throw Recomp.JumpError("FUN_037FD210",0x037FD224u,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;
        }

        /// <summary>
        /// Clears R0 and returns.
        /// </summary>
        public static void FUN_037FD228(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD228u);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FD228u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD228u);

            ctx.R0 = 0u;
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    // Only the two halfwords after the entry, 0x037FD22A..0x037FD22F, count as
                    // inside this routine.
                    if (((t & ~1u)-0x037FD22Au) < 6u) throw Recomp.JumpError("FUN_037FD228",0x037FD22Cu,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;
        }

        /// <summary>
        /// Selects a value into R0 by the code in R0: 1 loads the word at 0x037FD294, 7 and 8 read
        /// the word at 0x037FD298 and clamp it against 0x3800000, and any other code yields 0
        /// through FUN_037FD28C.
        /// </summary>
        public static void FUN_037FD244(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD244u);
            uint callerRa = ctx.R14 & ~1u;
            // When a resume into this routine is pending, execution restarts at the matching label
            // instead of at the entry compare.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FD260u)) goto L_037FD260;
                if (Recomp.TakePendingResume(0x037FD268u)) goto L_037FD268;
                if (Recomp.TakePendingResume(0x037FD278u)) goto L_037FD278;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FD244u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD244u);
            // CMP R0, #0x1
            {
                uint s = ctx.R0, b = 1u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // BEQ 037FD260
            if (ctx.Z != false) { Scheduler.Cycles += 4; goto L_037FD260; }
            Scheduler.Cycles += 4; // fell through
            // CMP R0, #0x7
            {
                // Only Z is computed because the following branch reads only Z and the next
                // compare overwrites every flag.
                uint r = ctx.R0 - 7u; ctx.Z = r == 0;
            }
            // BEQ 037FD268
            if (ctx.Z != false) { Scheduler.Cycles += 4; goto L_037FD268; }
            Scheduler.Cycles += 4; // fell through
            // CMP R0, #0x8
            {
                uint s = ctx.R0, b = 8u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // BEQ 037FD278
            if (ctx.Z != false) { Scheduler.Cycles += 4; goto L_037FD278; }
            Scheduler.Cycles += 6; // fell through
            {
                uint ra0 = ctx.R14;
                // Default case for codes other than 1, 7 and 8; the callee sets R0 to 0.
                Funcs.FUN_037FD28C(ctx);
                Recomp.TailJump(ctx, ra0, callerRa);
            }
            return;

        L_037FD260: // 037FD260 L037FD260
            Scheduler.Cycles += 6;
            // Code 1: R0 becomes the literal word as stored, with no clamping.
            ctx.R0 = Loads.Word(0x037FD294u); // LDR R0, [PC+0x2C]
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    // A return address that lands on one of this routine's labels is resumed
                    // locally rather than dispatched as an indirect jump.
                    switch (t & ~1u)
                    {
                        case 0x037FD260u: goto L_037FD260;
                        case 0x037FD268u: goto L_037FD268;
                        case 0x037FD278u: goto L_037FD278;
                    }
                    // Covers 0x037FD246..0x037FD28B; any address in that span other than the three
                    // labels cannot be entered and raises a jump error.
                    if (((t & ~1u)-0x037FD246u) < 70u) throw Recomp.JumpError("FUN_037FD244",0x037FD264u,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

        L_037FD268: // 037FD268 L037FD268
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(0x037FD298u); // LDR R0, [PC+0x28]
            // CMP R0, #0x3800000
            {
                uint s = ctx.R0, b = 0x3800000u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // Unsigned-higher test, so R0 becomes min(word, 0x3800000); for example 0x03810000 is
            // cut to 0x3800000, while 0x037F8000 passes through unchanged.
            if (ctx.C != false && ctx.Z == false) ctx.R0 = 0x3800000u;
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    switch (t & ~1u)
                    {
                        case 0x037FD260u: goto L_037FD260;
                        case 0x037FD268u: goto L_037FD268;
                        case 0x037FD278u: goto L_037FD278;
                    }
                    if (((t & ~1u)-0x037FD246u) < 70u) throw Recomp.JumpError("FUN_037FD244",0x037FD274u,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

        L_037FD278: // 037FD278 L037FD278
            do
            {
                Scheduler.Cycles += 12;
                ctx.R1 = Loads.Word(0x037FD298u); // LDR R1, [PC+0x18]
                // The default is loaded before the compare so that the conditional move below only
                // replaces it.
                ctx.R0 = 0x3800000u;
                // CMP R1, #0x3800000
                {
                    uint s = ctx.R1, b = 0x3800000u, r = s - b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
                }
                // The result is max(word, 0x3800000), taken unsigned: 0x037F8000 yields 0x3800000,
                // and 0x03810000 is kept.
                if (ctx.C != false && ctx.Z == false) ctx.R0 = ctx.R1;
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) == callerRa) break;
                switch (t & ~1u)
                {
                    case 0x037FD260u: goto L_037FD260;
                    case 0x037FD268u: goto L_037FD268;
                    // Returning to this same label reruns the clamp by looping instead of
                    // recursing.
                    case 0x037FD278u: continue;
                }
                if (((t & ~1u)-0x037FD246u) < 70u) throw Recomp.JumpError("FUN_037FD244",0x037FD288u,t);
                uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            return;
        }

        /// <summary>
        /// Sets R0 to 0 and returns; FUN_037FD244 uses it as its default result.
        /// </summary>
        public static void FUN_037FD28C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD28Cu);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FD28Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD28Cu);

            ctx.R0 = 0u;
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    if (((t & ~1u)-0x037FD28Eu) < 6u) throw Recomp.JumpError("FUN_037FD28C",0x037FD28Cu+4,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;
        }

        /// <summary>
        /// Stores R1 into word slot R0 of a table based at 0x02FFFDA0: 0x2F00000 + 0xFF000 + 0xDA0
        /// = 0x2FFFDA0, so R0 = 3 writes to 0x2FFFDAC. The shift drops the top two bits of R0, so
        /// indices wrap.
        /// </summary>
        public static void FUN_037FD29C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD29Cu);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FD29Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD29Cu);

            ctx.R0 = ctx.R0 << 2; // MOV R0, R0,LSL #0x2
            ctx.R0 = ctx.R0 + 0x2F00000; // ADD R0, R0,#0x2F00000
            ctx.R0 = ctx.R0 + 0xFF000; // ADD R0, R0,#0xFF000
            // STR R1, [R0,#0xda0]
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 0xDA0u, ctx.R1);
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    if (((t & ~1u)-0x037FD29Eu) < 18u) throw Recomp.JumpError("FUN_037FD29C",0x037FD2ACu,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;
        }

        /// <summary>
        /// Unlinks the block at R1. Its successor at +4 gets the block's predecessor as its +0
        /// link, and the predecessor gets the successor as its +4 link. When there is no
        /// predecessor, R0 is set to the successor, so the successor becomes the returned head;
        /// otherwise R0 is left as passed in.
        /// </summary>
        public static void FUN_037FD2B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD2B0u);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 24;
            Recomp.NoteBlock(ctx, 0x037FD2B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD2B0u);

            ctx.R3 = Loads.Word(ctx.R1 + 0x4u); // LDR R3, [R1,#0x4]
            {
                uint s = ctx.R3;
                ctx.Z = s == 0;
            }
            // No successor means there is no back link to patch.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 2;
                ctx.R2 = Loads.Word(ctx.R1); // LDR R2, [R1,#0x0]
            }
            // STRNE R2, [R3,#0x0]
            if (ctx.Z == false) NTRModern.ARM7.Memory.Write32(ctx.R3, ctx.R2);
            // Reloaded because the conditional load above may not have run, and the flags must now
            // reflect the predecessor link.
            ctx.R2 = Loads.Word(ctx.R1); // LDR R2, [R1,#0x0]
            {
                uint s = ctx.R2, b = 0u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // LDREQ R0, [R1,#0x4]
            if (ctx.Z != false) 
            {
                Scheduler.Cycles += 2;
                // Block was first: the successor, possibly 0, is returned in R0 as the new head.
                ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
            }
            // LDRNE R1, [R1,#0x4]
            if (ctx.Z == false) 
            {
                Scheduler.Cycles += 2;
                // R1 is overwritten with the successor here, so the store below writes successor
                // into predecessor+4.
                ctx.R1 = Loads.Word(ctx.R1 + 0x4u);
            }
            // STRNE R1, [R2,#0x4]
            if (ctx.Z == false) NTRModern.ARM7.Memory.Write32(ctx.R2 + 0x4u, ctx.R1);
            {
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                if ((t & ~1u) != callerRa)
                {
                    if (((t & ~1u)-0x037FD2B2u) < 38u) throw Recomp.JumpError("FUN_037FD2B0",0x037FD2D4u,t);
                    uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;
        }

        /// <summary>
        /// Saves R3 and R14 on the stack, then starts the insert walk with R14 as the current
        /// block, taken from the head in R0, and R12 = 0 as the previous block. FUN_037FD2F8 pops
        /// this same pair at L_037FD378, so the push and that pop must stay paired.
        /// </summary>
        public static void FUN_037FD2D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD2D8u);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FD2D8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD2D8u);

            uint sp_37FD2D8 = ctx.R13; // STMFD R13!,{R3,R14}
            uint stackBase_37FD2D8 = sp_37FD2D8 - 8u;
            NTRModern.ARM7.Memory.Write32(stackBase_37FD2D8, ctx.R3);
            NTRModern.ARM7.Memory.Write32(stackBase_37FD2D8 + 4u, ctx.R14);
            // Charges the two-word store through CPUTiming.SequentialSaving, which is subtracted
            // from Scheduler.Cycles based on the start address of the pair.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase_37FD2D8, 2);
            ctx.R13 = sp_37FD2D8 - 8u;
            ctx.R14 = ctx.R0;
            ctx.R12 = 0u;
            Scheduler.Cycles += 4; // BL 037FD2F8
            {
                uint ra0 = ctx.R14;
                Funcs.FUN_037FD2F8(ctx);
                Recomp.TailJump(ctx, ra0, callerRa);
            }
            return;
        }

        /// <summary>
        /// Takes one step of the walk. While R1 is unsigned-higher than the current block in R14,
        /// R12 takes the current block and R14 advances to its +4 successor. Otherwise control goes
        /// to static_1_037FD300.
        /// </summary>
        public static void static_1_037FD2E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD2E8u);
            uint callerRa = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FD2E8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD2E8u);

            {
                uint s = ctx.R1, b = ctx.R14, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // LS condition: R1 at or below the current block ends the advance.
            if (ctx.C == false || ctx.Z != false)
            {
                Scheduler.Cycles += 4;
                uint ra0 = ctx.R14;
                Funcs.static_1_037FD300(ctx);
                Recomp.TailJump(ctx, ra0, callerRa);
                return;
            }
            Scheduler.Cycles += 6;
            // MOVHI R12, R14
            ctx.R12 = ctx.R14;
            // LDRHI R14, [R14,#0x4]
            ctx.R14 = Loads.Word(ctx.R14 + 0x4u);
            // Re-enters the walk loop with the advanced pointers instead of branching back.
            Funcs.FUN_037FD2F8(ctx);
        }

        /// <summary>
        /// Inserts the block at R1 between previous block R12 and current block R14, then merges it
        /// with the neighbours its length reaches, and pops the R3/R14 pair pushed by FUN_037FD2D8.
        /// R0 becomes R1 only when R12 is 0, meaning the block became the head.
        /// </summary>
        public static void FUN_037FD2F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FD2F8u);
            uint callerRa = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FD33Cu)) goto L_037FD33C;
                if (Recomp.TakePendingResume(0x037FD374u)) goto L_037FD374;
                if (Recomp.TakePendingResume(0x037FD378u)) goto L_037FD378;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FD2F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FD2F8u);
            {
                uint s = ctx.R14, b = 0u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            // A nonzero current block means the walk is still in progress, so control goes to the
            // compare-and-advance step.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 4;
                uint ra0 = ctx.R14;
                Funcs.static_1_037FD2E8(ctx);
                Recomp.TailJump(ctx, ra0, callerRa);
                return;
            }
            Scheduler.Cycles += 6; // fell through
            // The inserted block's links are written first: +0 gets the previous block and +4 gets
            // the current one.
            uint nodeBase_37FD2F8 = ctx.R1;
            // STR R12, [R1,#0x0]
            NTRModern.ARM7.Memory.Write32(nodeBase_37FD2F8, ctx.R12);
            // STR R14, [R1,#0x4]
            NTRModern.ARM7.Memory.Write32(nodeBase_37FD2F8 + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(nodeBase_37FD2F8, 2);
            // With no following block there is nothing to link back to or merge forward with.
            ctx.Z = ctx.R14 == 0;
            if (ctx.Z != false)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                // STR R1, [R14,#0x0]
                NTRModern.ARM7.Memory.Write32(ctx.R14, ctx.R1);
                ctx.R3 = Loads.Word(ctx.R1 + 0x8u); // LDR R3, [R1,#0x8]
                ctx.R2 = ctx.R1 + ctx.R3; // ADD R2, R1,R3
                // Forward merge happens only when the block ends exactly where the next one
                // starts; for example, a block at 0x1000 with length 0x100 merges with a next
                // block at 0x1100.
                ctx.Z = (ctx.R2 - ctx.R14) == 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    // Absorbs the next block: the lengths are summed, the link skips over it, and
                    // the block after it, if any, gets its back link pointed at R1. R14 then holds
                    // the new successor.
                    Scheduler.Cycles += 18;
                    ctx.R2 = Loads.Word(ctx.R14 + 0x8u);
                    ctx.R2 = ctx.R3 + ctx.R2;
                    NTRModern.ARM7.Memory.Write32(ctx.R1 + 0x8u, ctx.R2);
                    ctx.R14 = Loads.Word(ctx.R14 + 0x4u);
                    NTRModern.ARM7.Memory.Write32(ctx.R1 + 0x4u, ctx.R14);
                    ctx.Z = ctx.R14 == 0;
                    if (ctx.Z == false) NTRModern.ARM7.Memory.Write32(ctx.R14, ctx.R1);
                }
            }

        // Backward merge: the previous block, if any, is linked forward to R1 and absorbs it when
        // its own end equals R1.
        L_037FD33C: // 037FD33C L037FD33C
            Scheduler.Cycles += 4;
            {
                uint s = ctx.R12, b = 0u, r = s - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 12;
                NTRModern.ARM7.Memory.Write32(ctx.R12 + 0x4u, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R12 + 0x8u);
                ctx.R3 = ctx.R12 + ctx.R2;
                {
                    uint s = ctx.R3, b = ctx.R1, r = s - b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
                }
                // Not adjacent, so the block stays separate and R0 is left unchanged.
                if (ctx.Z == false) { Scheduler.Cycles += 4; goto L_037FD378; }
                Scheduler.Cycles += 16;
                ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
                {
                    // The test of R14 is taken before the arithmetic and stores, which leave flags
                    // alone, and the conditional back-link store below depends on it.
                    uint s = ctx.R14, b = 0u, r = s - b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= b; ctx.V = ((int)((s ^ b) & (s ^ r)) < 0);
                }
                ctx.R1 = ctx.R2 + ctx.R1;
                // R1 now holds R1's length, so the previous block's length grows by it and the
                // previous block takes over R1's successor.
                NTRModern.ARM7.Memory.Write32(ctx.R12 + 0x8u, ctx.R1);
                NTRModern.ARM7.Memory.Write32(ctx.R12 + 0x4u, ctx.R14);
                if (ctx.Z == false) NTRModern.ARM7.Memory.Write32(ctx.R14, ctx.R12);
                Scheduler.Cycles += 4;
                goto L_037FD378;
            }
            Scheduler.Cycles += 4;

        L_037FD374: // 037FD374 L037FD374
            Scheduler.Cycles += 2;
            // No previous block: the inserted block is returned in R0 as the list head.
            ctx.R0 = ctx.R1;

        L_037FD378: // 037FD378 L037FD378
            do
            {
                Scheduler.Cycles += 6;
                // Pops the R3 and R14 pushed by FUN_037FD2D8 and releases the 8-byte frame.
                uint stackBase_37FD378 = ctx.R13;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(stackBase_37FD378);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(stackBase_37FD378 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase_37FD378, 2);
                ctx.R13 = stackBase_37FD378 + 8u;
                uint t = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u)!=0u);
                // The popped return address is compared against the R14 value captured on entry;
                // on a mismatch, a target that matches a local label is resumed locally and any
                // other target is dispatched as an indirect jump.
                if ((t & ~1u) == callerRa) break;
                switch (t & ~1u)
                {
                    case 0x037FD33Cu: goto L_037FD33C;
                    case 0x037FD374u: goto L_037FD374;
                    case 0x037FD378u: continue;
                }
                if (((t & ~1u)-0x037FD2FAu) < 134u) throw Recomp.JumpError("FUN_037FD2F8",0x037FD37Cu,t);
                uint __cra = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, __cra, callerRa);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            return;
        }
    }
}
