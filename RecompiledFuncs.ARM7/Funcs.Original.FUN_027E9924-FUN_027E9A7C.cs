/*
 * Emulates a set of ARM7 guest routines: a walk along a chain of words, and routines that store
 * argument values into halfword and word fields 768 or more bytes into structures whose addresses
 * are read from pointer words. Several also set flag bits in the word at offset 832 and leave 0,
 * or 5 when an argument check fails, in R0. Each method charges cycles to Scheduler.Cycles and
 * runs due events. Each guest call sits between PushActiveCall and PopActiveCall, so an unwind can
 * later resume at a labeled return point. Each method returns through the popped R14, tail-jumping
 * when that differs from the entry return address.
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
        /// One step of the chain walk driven by FUN_027E9924: calls FUN_037F8860 with R0 = R6, then
        /// re-enters FUN_027E9924 with the next link taken from offset 4 of the current node.
        /// </summary>
        public static void static_2_027E9914(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9914u);
            // With a pending resume at 0x027E9920 the callee has already run, so only the tail
            // after it executes; R5 must then still hold the next link loaded before the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E9920u))
            {
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x027E9914u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E9914u);

                // R1 is the current node; its word at offset 4 is the next node, kept in
                // callee-saved R5 across the call.
                ctx.R5 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4L;
                // R14 is set to the guest return address so the callee's own return check matches
                // and control comes back here instead of tail-jumping.
                ctx.R14 = 0x027E9920u;
                Recomp.PushActiveCall(0x027E9920u);
                Funcs.FUN_037F8860(ctx);
                Recomp.PopActiveCall();
                // An unwind that does not target 0x027E9920 leaves at once so it keeps propagating
                // outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9920u))
                    return;
            }
            Scheduler.Cycles += 4L;
            ctx.R1 = ctx.R5;
            // Each node visited adds one more nested FUN_027E9924 and static_2_027E9914 pair to
            // the C# stack, until R1 equals R4.
            Funcs.FUN_027E9924(ctx);
        }

        public static void FUN_027E9924(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9924u);
            // t is the entry return address with bit 0 cleared; the exits use it to decide between
            // a plain return and a tail jump.
            var t = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x027E9924u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E9924u);
            var t600 = ctx.R1;
            var t604 = ctx.R4;
            var t608 = t600 - t604;
            // Flags of R1 - R4, as a CMP; only Z is used, so the walk stops exactly when the node
            // in R1 equals the end value in R4.
            ctx.N = (int)t608 < 0; ctx.Z = t608 == 0u; ctx.C = t600 >= t604; ctx.V = (int)((t600 ^ t604) & (t600 ^ t608)) < 0;
            uint t612;
            // Z clear: one more step runs in static_2_027E9914, then TailJump gets the R14 saved
            // before that step together with t.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                t612 = ctx.R14;
                Funcs.static_2_027E9914(ctx);
                Recomp.TailJump(ctx, t612, t);
                return;
            }
            // End of the walk: pops R4, R5, R6 and R14 from the 16 bytes at R13 and moves R13 past
            // them.
            Scheduler.Cycles += 10L;
            var t616 = ctx.R13;
            var t620 = t616;
            ctx.R4 = Memory.Read32(t620);
            ctx.R5 = Memory.Read32(t620 + 4u);
            ctx.R6 = Memory.Read32(t620 + 8u);
            ctx.R14 = Memory.Read32(t620 + 12u);
            // Removes the sequential-access saving that CPUTiming reports for the four-word read
            // at that address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t620, 4);
            ctx.R13 = t616 + 16u;
            var t624 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t624, (t624 & 1u) != 0u);
            if ((t624 & 0xFFFFFFFEu) != t)
            {
                // Unsigned range test: 0x027E9926 through 0x027E9933 give a difference below 14
                // and raise a JumpError; lower addresses wrap to large values and go on to the
                // indirect jump.
                if ((t624 & 0xFFFFFFFEu) - 0x027E9926u < 14u)
                    throw Recomp.JumpError("FUN_027E9924", 0x027E9930u, t624);
                var t0 = ctx.R14;
                // Dispatches to the popped address, then TailJump reconciles that target with the
                // entry return address t.
                Recomp.IndirectJump(ctx, t624);
                Recomp.TailJump(ctx, t0, t);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, leaving the other bits as
            // they were.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Runs the same 16-byte pop-and-return as the end of the walk in FUN_027E9924, as a
        /// separate entry point.
        /// </summary>
        public static void static_2_027E992C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E992Cu);
            var t = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 0x027E992Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E992Cu);
            var t652 = ctx.R13;
            var t656 = t652;
            ctx.R4 = Memory.Read32(t656);
            ctx.R5 = Memory.Read32(t656 + 4u);
            ctx.R6 = Memory.Read32(t656 + 8u);
            ctx.R14 = Memory.Read32(t656 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t656, 4);
            ctx.R13 = t652 + 16u;
            var t660 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t660, (t660 & 1u) != 0u);
            if ((t660 & 0xFFFFFFFEu) != t)
            {
                // Rejected return range is 0x027E992E through 0x027E9933; for example 0x027E9930 -
                // 0x027E992E = 2, which is below 6.
                if ((t660 & 0xFFFFFFFEu) - 0x027E992Eu < 6u)
                    throw Recomp.JumpError("static_2_027E992C", 0x027E9930u, t660);
                var t0 = ctx.R14;
                Recomp.IndirectJump(ctx, t660);
                Recomp.TailJump(ctx, t0, t);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Passes two adjacent ranges of the structure to FUN_037FE7CC with R0 = 0, keeps the word
        /// at offset 992 across those calls, then stores the first argument at offset 796 and the
        /// low halfword of the second at offsets 800 and 802.
        /// </summary>
        public static void FUN_027E9934(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9934u);
            var t = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Resuming after the first or second FUN_037FE7CC call skips the prologue, so R4
                // to R8 must still hold what this method set before that call.
                if (Recomp.TakePendingResume(0x027E9960u)) goto l0;
                if (Recomp.TakePendingResume(0x027E9974u)) goto l1;
            }
            Scheduler.Cycles += 64L;
            Recomp.NoteBlock(ctx, 0x027E9934u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E9934u);
            // Pushes R4 to R8 and R14 as a 24-byte frame, matched by the 24-byte pop at the end.
            var t1034 = ctx.R13;
            var t1036 = t1034 - 24u;
            Memory.Write32(t1036, ctx.R4);
            Memory.Write32(t1036 + 4u, ctx.R5);
            Memory.Write32(t1036 + 8u, ctx.R6);
            Memory.Write32(t1036 + 12u, ctx.R7);
            Memory.Write32(t1036 + 16u, ctx.R8);
            Memory.Write32(t1036 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1036, 6);
            ctx.R13 = t1034 - 24u;
            // R4 keeps the address of the pointer word, not the pointer itself, so the structure
            // address is read again after each call.
            ctx.R4 = Loads.Word(0x027E99ACu);
            ctx.R8 = 0u;
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R8;
            // The first call covers offsets 796 up to 836 (796 + 40), which is exactly where the
            // second call's range starts.
            ctx.R1 = ctx.R3 + 796u;
            ctx.R2 = 40u;
            // The word at 992 lies inside the second range (836 to 836 + 192 = 1028), so it is
            // saved in R5 before the calls and written back at the end.
            ctx.R5 = Loads.Word(ctx.R3 + 992u);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E9960u;
            Recomp.PushActiveCall(0x027E9960u);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9960u))
                return;
            l0:
            Scheduler.Cycles += 22L;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R8;
            ctx.R1 = ctx.R1 + 836u;
            ctx.R2 = 192u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E9974u;
            Recomp.PushActiveCall(0x027E9974u);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9974u))
                return;
            l1:
            Scheduler.Cycles += 122L;
            ctx.R1 = Loads.Word(ctx.R4);
            // Shifting left and then right by 16 keeps only the low halfword: R6 = 0x12345 gives
            // R2 = 0x2345.
            ctx.R0 = ctx.R6 << 16;
            // R7 holds the first argument, copied from R0 on entry.
            Memory.Write32(ctx.R1 + 796u, ctx.R7);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R2 = ctx.R0 >> 16;
            ctx.R0 = ctx.R1 + 768u;
            // Offsets 768 + 32 = 800 and 768 + 34 = 802 receive the same halfword.
            Memory.Write16(ctx.R0 + 32u, (ushort)ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 768u;
            Memory.Write16(ctx.R0 + 34u, (ushort)ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4);
            // Restores the offset-992 word saved before the calls; R0 is left holding the
            // structure address, not a status.
            Memory.Write32(ctx.R0 + 992u, ctx.R5);
            var t1292 = ctx.R13;
            var t1296 = t1292;
            ctx.R4 = Memory.Read32(t1296);
            ctx.R5 = Memory.Read32(t1296 + 4u);
            ctx.R6 = Memory.Read32(t1296 + 8u);
            ctx.R7 = Memory.Read32(t1296 + 12u);
            ctx.R8 = Memory.Read32(t1296 + 16u);
            ctx.R14 = Memory.Read32(t1296 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1296, 6);
            ctx.R13 = t1292 + 24u;
            var t1304 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t1304, (t1304 & 1u) != 0u);
            if ((t1304 & 0xFFFFFFFEu) != t)
            {
                // Rejected return range is 0x027E9936 through 0x027E99AB.
                if ((t1304 & 0xFFFFFFFEu) - 0x027E9936u < 118u)
                    throw Recomp.JumpError("FUN_027E9934", 0x027E99A8u, t1304);
                var t0 = ctx.R14;
                Recomp.IndirectJump(ctx, t1304);
                Recomp.TailJump(ctx, t0, t);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 5 when bit 0 of the halfword at R0 is set. Otherwise passes the pointer in R0 as
        /// R1 to FUN_027EAC68 twice: first with the structure address plus 804, then with the word
        /// read from 0x027E9A08. It then sets bit 1 of the word at offset 832 and returns 0.
        /// </summary>
        public static void FUN_027E99B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E99B0u);
            var t = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is the return point of one call, except 0x027E99FC, which is
                // the epilogue itself.
                if (Recomp.TakePendingResume(0x027E99DCu)) goto l0;
                if (Recomp.TakePendingResume(0x027E99E8u)) goto l1;
                if (Recomp.TakePendingResume(0x027E99FCu)) goto l2;
            }
            Scheduler.Cycles += 40L;
            Recomp.NoteBlock(ctx, 0x027E99B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E99B0u);
            var t1436 = ctx.R13;
            var t1438 = t1436 - 16u;
            Memory.Write32(t1438, ctx.R3);
            Memory.Write32(t1438 + 4u, ctx.R4);
            Memory.Write32(t1438 + 8u, ctx.R5);
            Memory.Write32(t1438 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1438, 4);
            ctx.R13 = t1436 - 16u;
            // R5 keeps the argument pointer across both calls.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R5);
            // Only bit 0 is tested: a halfword of 0x0003 returns 5, while 0x0002 goes on to the
            // calls.
            var t1468 = ctx.R0 & 1u;
            ctx.N = (int)t1468 < 0; ctx.Z = t1468 == 0u;
            if (!ctx.Z)
                ctx.R0 = 5u;
            // Second test of the same Z: the rejected case jumps to the epilogue with R0 already
            // 5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto l2;
            }
            Scheduler.Cycles += 24L;
            ctx.R4 = Loads.Word(0x027E9A04u);
            ctx.R1 = ctx.R5;
            // Structure address read through the pointer word in R4; the call receives it plus 804
            // in R0.
            var t1450 = Loads.Word(ctx.R4);
            ctx.R0 = t1450 + 804u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E99DCu;
            Recomp.PushActiveCall(0x027E99DCu);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E99DCu))
                return;
            l0:
            Scheduler.Cycles += 14L;
            ctx.R0 = Loads.Word(0x027E9A08u);
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E99E8u;
            Recomp.PushActiveCall(0x027E99E8u);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E99E8u))
                return;
            l1:
            Scheduler.Cycles += 38L;
            // The OR with 2 sets bit 1 and keeps the other flag bits of the offset-832 word.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R2 + 832u);
            ctx.R1 = ctx.R1 | 2u;
            Memory.Write32(ctx.R2 + 832u, ctx.R1);
            l2:
            while (true)
            {
                Scheduler.Cycles += 10L;
                var t1528 = ctx.R13;
                var t1532 = t1528;
                ctx.R3 = Memory.Read32(t1532);
                ctx.R4 = Memory.Read32(t1532 + 4u);
                ctx.R5 = Memory.Read32(t1532 + 8u);
                ctx.R14 = Memory.Read32(t1532 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1532, 4);
                ctx.R13 = t1528 + 16u;
                var t1540 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t1540, (t1540 & 1u) != 0u);
                if ((t1540 & 0xFFFFFFFEu) != t)
                {
                    // A popped address of 0x027E99FC, this epilogue's own address, repeats the pop
                    // inline with the next 16 bytes instead of jumping.
                    if ((t1540 & 0xFFFFFFFEu) == 0x027E99FCu)
                        continue;
                    // Rejected return range is 0x027E99B2 through 0x027E9A03.
                    if ((t1540 & 0xFFFFFFFEu) - 0x027E99B2u < 82u)
                        throw Recomp.JumpError("FUN_027E99B0", 0x027E9A00u, t1540);
                    var t0 = ctx.R14;
                    Recomp.IndirectJump(ctx, t1540);
                    Recomp.TailJump(ctx, t0, t);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Leaf routine with no stack frame. When R0 is at most 0xFF, it stores R0 as a halfword at
        /// structure offset 810 and at the address read from 0x027E9A38, then returns 0. Otherwise
        /// it returns 5 and stores nothing.
        /// </summary>
        public static void FUN_027E9A0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9A0Cu);
            var t = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 40L;
            Recomp.NoteBlock(ctx, 0x027E9A0Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E9A0Cu);
            var t1572 = ctx.R0;
            var t1576 = 0xFFu;
            var t1580 = t1572 - t1576;
            // Unsigned lower-or-same (C clear or Z set) selects the store path: R0 = 0xFF stores
            // and returns 0, while R0 = 0x100 returns 5.
            ctx.N = (int)t1580 < 0; ctx.Z = t1580 == 0u; ctx.C = t1572 >= t1576; ctx.V = (int)((t1572 ^ t1576) & (t1572 ^ t1580)) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2L;
                // Each conditional step repeats the same condition and charges its own cycles,
                // matching instruction-by-instruction conditional execution.
                ctx.R1 = Loads.Word(0x027E9A34u);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R2 = Loads.Word(0x027E9A38u);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R1 = Loads.Word(ctx.R1);
            }
            if (ctx.C && !ctx.Z)
                ctx.R0 = 5u;
            if (!ctx.C || ctx.Z)
                ctx.R1 = ctx.R1 + 768u;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 14L;
                // Offset 768 + 42 = 810.
                Memory.Write16(ctx.R1 + 42u, (ushort)ctx.R0);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
            }
            // R0 is cleared only after both stores, so the argument value is what gets written.
            if (!ctx.C || ctx.Z)
                ctx.R0 = 0u;
            var t1768 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t1768, (t1768 & 1u) != 0u);
            if ((t1768 & 0xFFFFFFFEu) != t)
            {
                // Rejected return range is 0x027E9A0E through 0x027E9A33.
                if ((t1768 & 0xFFFFFFFEu) - 0x027E9A0Eu < 38u)
                    throw Recomp.JumpError("FUN_027E9A0C", 0x027E9A30u, t1768);
                var t0 = ctx.R14;
                Recomp.IndirectJump(ctx, t1768);
                Recomp.TailJump(ctx, t0, t);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 5 when R0 has none of bits 1 to 14 set. Otherwise it stores R0 as a halfword at
        /// offset 812 of the structure behind the pointer word at 0x0380FFF4, sets bit 2 of the
        /// word at offset 832 and returns 0.
        /// </summary>
        public static void FUN_027E9A3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9A3Cu);
            var t = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 38L;
            Recomp.NoteBlock(ctx, 0x027E9A3Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E9A3Cu);
            ctx.R1 = 0x7FFEu;
            var t1832 = ctx.R0 & ctx.R1;
            // R0 = 1 or 0x8000 gives zero and returns 5, while R0 = 2 passes; the whole R0, bits
            // outside the mask included, is what gets stored.
            ctx.N = (int)t1832 < 0; ctx.Z = t1832 == 0u;
            if (ctx.Z)
                ctx.R0 = 5u;
            uint t1816, t1836;
            // Early return path; it reports JumpError address 0x027E9A48 but checks the same range
            // as the later return.
            if (ctx.Z)
            {
                t1816 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t1816, (t1816 & 1u) != 0u);
                if ((t1816 & 0xFFFFFFFEu) != t)
                {
                    // Rejected return range is 0x027E9A3E through 0x027E9A7B.
                    if ((t1816 & 0xFFFFFFFEu) - 0x027E9A3Eu < 62u)
                        throw Recomp.JumpError("FUN_027E9A3C", 0x027E9A48u, t1816);
                    t1836 = ctx.R14;
                    Recomp.IndirectJump(ctx, t1816);
                    Recomp.TailJump(ctx, t1836, t);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            Scheduler.Cycles += 96L;
            ctx.R2 = 0x0380FFF4u;
            var t1820 = Loads.Word(ctx.R2);
            ctx.R1 = t1820 + 768u;
            Memory.Write16(ctx.R1 + 44u, (ushort)ctx.R0);
            // R2 is reloaded from the pointer word, so it holds the structure address for the
            // read-modify-write at offset 832.
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R2 + 832u);
            // OR with 4 sets bit 2, keeping the bits that FUN_027E99B0 (2) and FUN_027E9A7C (8)
            // set in the same word.
            ctx.R1 = ctx.R1 | 4u;
            Memory.Write32(ctx.R2 + 832u, ctx.R1);
            t1816 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t1816, (t1816 & 1u) != 0u);
            if ((t1816 & 0xFFFFFFFEu) != t)
            {
                if ((t1816 & 0xFFFFFFFEu) - 0x027E9A3Eu < 62u)
                    throw Recomp.JumpError("FUN_027E9A3C", 0x027E9A70u, t1816);
                t1836 = ctx.R14;
                Recomp.IndirectJump(ctx, t1816);
                Recomp.TailJump(ctx, t1836, t);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Accepts R0 from 0 to 3 and stores it as a halfword at structure offsets 814 and 848. It
        /// merges R0 into the halfword at the address read from 0x027E9AF0, under the mask read
        /// from 0x027E9AF4. It then calls FUN_027EA7E8 with the halfword at offset 850, sets bit 3
        /// of offset 832 and returns 0. Larger values return 5 with no changes.
        /// </summary>
        public static void FUN_027E9A7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9A7Cu);
            var t = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // A resume at 0x027E9AD0 skips to just after the FUN_027EA7E8 call; 0x027E9AE4 is
                // the epilogue.
                if (Recomp.TakePendingResume(0x027E9AD0u)) goto l0;
                if (Recomp.TakePendingResume(0x027E9AE4u)) goto l1;
            }
            Scheduler.Cycles += 30L;
            Recomp.NoteBlock(ctx, 0x027E9A7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027E9A7Cu);
            var t1920 = ctx.R13;
            // Pushes R4 and R14 as an 8-byte frame; R4 carries the pointer-word address across the
            // call.
            var t1922 = t1920 - 8u;
            Memory.Write32(t1922, ctx.R4);
            Memory.Write32(t1922 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1922, 2);
            ctx.R13 = t1920 - 8u;
            var t1974 = ctx.R0;
            var t1978 = 3u;
            var t1982 = t1974 - t1978;
            // Unsigned higher-than rejects: R0 = 3 is accepted, while R0 = 4 or 0xFFFFFFFF returns
            // 5.
            ctx.N = (int)t1982 < 0; ctx.Z = t1982 == 0u; ctx.C = t1974 >= t1978; ctx.V = (int)((t1974 ^ t1978) & (t1974 ^ t1982)) < 0;
            if (ctx.C && !ctx.Z)
                ctx.R0 = 5u;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto l1;
            }
            Scheduler.Cycles += 126L;
            ctx.R4 = Loads.Word(0x027E9AECu);
            ctx.R3 = Loads.Word(0x027E9AF0u);
            var t1952 = Loads.Word(ctx.R4);
            ctx.R2 = Loads.Word(0x027E9AF4u);
            ctx.R1 = t1952 + 768u;
            // Offsets 768 + 46 = 814 and, below, 768 + 80 = 848 receive the same halfword.
            Memory.Write16(ctx.R1 + 46u, (ushort)ctx.R0);
            var t1990 = Loads.Word(ctx.R4);
            ctx.R1 = t1990 + 768u;
            Memory.Write16(ctx.R1 + 80u, (ushort)ctx.R0);
            // Read-modify-write: the mask keeps its selected bits of the halfword at R3, and R0
            // (at most 3) is ORed in.
            var t1964 = Loads.Halfword(ctx.R3);
            ctx.R1 = t1964 & ctx.R2;
            ctx.R0 = ctx.R1 | ctx.R0;
            Memory.Write16(ctx.R3, (ushort)ctx.R0);
            var t1998 = Loads.Word(ctx.R4);
            var t1988 = t1998 + 768u;
            // FUN_027EA7E8 receives in R0 the halfword at offset 850, right after the one just
            // written at 848.
            ctx.R0 = Loads.Halfword(t1988 + 82u);
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E9AD0u;
            Recomp.PushActiveCall(0x027E9AD0u);
            Funcs.FUN_027EA7E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E9AD0u))
                return;
            l0:
            Scheduler.Cycles += 38L;
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R2 + 832u);
            // Sets bit 3 of the offset-832 word and leaves its other bits as they were.
            ctx.R1 = ctx.R1 | 8u;
            Memory.Write32(ctx.R2 + 832u, ctx.R1);
            l1:
            while (true)
            {
                Scheduler.Cycles += 10L;
                var t2086 = ctx.R13;
                var t2090 = t2086;
                ctx.R4 = Memory.Read32(t2090);
                ctx.R14 = Memory.Read32(t2090 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t2090, 2);
                ctx.R13 = t2086 + 8u;
                var t2094 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t2094, (t2094 & 1u) != 0u);
                if ((t2094 & 0xFFFFFFFEu) != t)
                {
                    // A popped address of 0x027E9AE4, this epilogue's own address, pops the next
                    // 8-byte frame inline.
                    if ((t2094 & 0xFFFFFFFEu) == 0x027E9AE4u)
                        continue;
                    // Rejected return range is 0x027E9A7E through 0x027E9AEB.
                    if ((t2094 & 0xFFFFFFFEu) - 0x027E9A7Eu < 110u)
                        throw Recomp.JumpError("FUN_027E9A7C", 0x027E9AE8u, t2094);
                    var t0 = ctx.R14;
                    Recomp.IndirectJump(ctx, t2094);
                    Recomp.TailJump(ctx, t0, t);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
