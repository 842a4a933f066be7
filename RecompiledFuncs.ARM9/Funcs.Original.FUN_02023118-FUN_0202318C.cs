/*
 * These three ARM9 Thumb routines run on a shared RecompContext and work on words in Memory that
 * form linked lists. Every routine follows the same pattern. Each block adds its fetch and jump
 * cycles to Scheduler.Cycles and calls HandleEvents once Cycles reaches NextEvent. Every call out
 * goes through PushActiveCall and PopActiveCall. After each call, the routine either continues or
 * returns while the runtime is unwinding. FUN_02023118 runs two walks over the list whose head is
 * at offset 8 of its argument, optionally calls FUN_02026CE8, and then passes argument+4 to
 * FUN_02023160. FUN_02023160 walks its own list and hands each link record to FUN_0202318C, which
 * unlinks that record from its owner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 holds an object pointer, and the same pointer comes back in R0. The routine first
            /// stores a constant into the object's first word. It then walks the chain at +8,
            /// calling the handler whose address sits at word 12 of the table named by each node's
            /// first word. Next it walks the chain at +8 again, this time calling FUN_02023218 on
            /// each node. Finally it calls FUN_02026CE8 when word +20 is nonzero and calls
            /// FUN_02023160 on object+4.
            /// </summary>
            public static void FUN_02023118(RecompContext ctx) {
                Recomp.NoteEntry(0x2023118);
                // This is the caller's return address with the Thumb bit cleared. At exit, a
                // popped address equal to it means a plain return, so the dispatch below is
                // skipped.
                uint ga = ctx.R14 & 0xfffffffe;
                // When the runtime is resuming after an unwind, control jumps straight to the
                // block whose address was recorded, and the prologue below is skipped.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2023124)) goto L1;
                    if (Recomp.TakePendingResume(0x202312c)) goto L2;
                    if (Recomp.TakePendingResume(0x202312e)) goto L3;
                    if (Recomp.TakePendingResume(0x202313a)) goto L4;
                    if (Recomp.TakePendingResume(0x2023140)) goto L5;
                    if (Recomp.TakePendingResume(0x2023142)) goto L8;
                    if (Recomp.TakePendingResume(0x2023146)) goto L9;
                    if (Recomp.TakePendingResume(0x2023150)) goto L6;
                    if (Recomp.TakePendingResume(0x2023156)) goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023100, 4, true) + CPUTiming.FetchCycles(0x2023120, 2, true);
                Recomp.NoteBlock(ctx, 0x2023118);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2023118);
                // This pushes R3, R4, R5 and R14 as a 16-byte frame with R3 at the lowest address.
                // For example, with SP = 0x27E0000 the frame fills 0x27DFFF0 to 0x27DFFFC, and
                // that is where the epilogue reads them back.
                uint p = ctx.R13;
                uint ea = p - 16;
                Memory.Write32(ea, ctx.R3);
                Memory.Write32(ea + 0x4, ctx.R4);
                Memory.Write32(ea + 0x8, ctx.R5);
                Memory.Write32(ea + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                ctx.R13 = p - 16;
                // R5 keeps the object pointer for the whole routine. Its caller's value is
                // restored from the frame at exit.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202315c);
                ctx.R0 = 0x20fa91c;
                Memory.Write32(ctx.R5, ctx.R0);
                // The first walk starts at L3 with the head at object+8. A zero head skips the
                // loop completely.
                ctx.R0 = Loads.Word(ctx.R5 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202312e, true);
                goto L3;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 4, true);
                Recomp.NoteBlock(ctx, 0x2023124);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2023124);
                // Before the handler runs, R4 receives the node's next pointer from +20. R4 is
                // preserved across the call, so the walk advances without reading the node again
                // after its handler.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                var tb = ctx.R1;
                // Bit 0 set marks a Thumb return. The handler comes back to 0x202312c, which is
                // L2.
                ctx.R14 = 0x202312d;
                Scheduler.Cycles += CPUTiming.JumpCycles(tb, (tb & 0x1) != 0);
                ctx.R14 = 0x202312d;
                // The target is looked up from the loaded word. For example, a table whose word 12
                // holds 0x2030001 invokes the routine at 0x2030000 in Thumb state, with R0 still
                // holding the node.
                Recomp.LookupFunc(tb).Invoke(ctx);
                // If the callee started an unwind and this frame is not the resume point, the
                // routine returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202312c)) return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 1, true);
                ctx.R0 = ctx.R4;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 2, true);
                // This is a compare of R0 with zero. With a zero operand, C always ends up set and
                // V always ends up clear. For example, R0 = 0x80000000 sets N and clears Z, so the
                // loop continues.
                var oa = ctx.R0;
                uint tc = 0;
                var ob = oa - tc;
                ctx.N = (int)ob < 0;
                ctx.Z = ob == 0;
                ctx.C = oa >= tc;
                ctx.V = (int)((oa ^ tc) & (oa ^ ob)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2023124, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 3, true);
                // The head is loaded again from object+8 rather than reused. Any change the first
                // walk's handlers made to that field is therefore seen.
                ctx.R4 = Loads.Word(ctx.R5 + 8);
                var oc = ctx.R4;
                ctx.Z = oc == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2023146, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023142, true);
                goto L8;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023120, 3, true);
                Recomp.NoteBlock(ctx, 0x202313a);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202313a);
                // This moves R4 into R0 with flags. Adding zero leaves C and V clear, and N and Z
                // follow the node pointer.
                uint od = ctx.R4;
                uint td = 0;
                uint oe = od + td;
                ctx.N = (int)oe < 0;
                ctx.Z = oe == 0;
                ctx.C = oe < od;
                ctx.V = (int)((od ^ oe) & (td ^ oe)) < 0;
                ctx.R0 = oe;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023218, true);
                ctx.R14 = 0x2023141;
                Recomp.PushActiveCall(0x2023140);
                Funcs.FUN_02023218(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023140)) return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023140, 1, true);
                // Here the next pointer at +20 is read after FUN_02023218 has returned for this
                // node. This differs from the first walk, which read it beforehand.
                ctx.R4 = Loads.Word(ctx.R4 + 20);
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023140, 2, true);
                var of = ctx.R4;
                ctx.Z = of == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202313a, true);
                    goto L4;
                }
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023140, 3, true);
                // FUN_02026CE8 runs only when word +20 of the object is nonzero, and it receives
                // that word in R0.
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                var og = ctx.R0;
                uint th = 0;
                var oh = og - th;
                ctx.N = (int)oh < 0;
                ctx.Z = oh == 0;
                ctx.C = og >= th;
                ctx.V = (int)((og ^ th) & (og ^ oh)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2023150, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2023140, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
                    ctx.R14 = 0x2023151;
                    Recomp.PushActiveCall(0x2023150);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023150)) return;
                }
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023140, 3, true);
                // R0 = object+4 is passed to FUN_02023160. For example, an object at 0x2100000
                // passes 0x2100004.
                uint oi = ctx.R5;
                uint j = 0x4;
                uint oj = oi + j;
                ctx.N = (int)oj < 0;
                ctx.Z = oj == 0;
                ctx.C = oj < oi;
                ctx.V = (int)((oi ^ oj) & (j ^ oj)) < 0;
                ctx.R0 = oj;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023160, true);
                ctx.R14 = 0x2023157;
                Recomp.PushActiveCall(0x2023156);
                Funcs.FUN_02023160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023156)) return;
            L7:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023140, 2, true);
                // The object pointer goes back into R0 as the result before the frame is popped.
                uint ok = ctx.R5;
                uint tj = 0;
                uint ol = ok + tj;
                ctx.N = (int)ol < 0;
                ctx.Z = ol == 0;
                ctx.C = ol < ok;
                ctx.V = (int)((ok ^ ol) & (tj ^ ol)) < 0;
                ctx.R0 = ol;
                // This pops the frame pushed on entry. The fourth word is the return address, and
                // the stack pointer moves back up by 16.
                var om = ctx.R13;
                var on = om;
                ctx.R3 = Memory.Read32(on);
                ctx.R4 = Memory.Read32(on + 4);
                ctx.R5 = Memory.Read32(on + 8);
                var oo = Memory.Read32(on + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(on, 4, false);
                ctx.R13 = om + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(oo, (oo & 0x1) != 0);
                // A return address other than the caller's is matched against this routine's own
                // block addresses. Anything else is treated as an outside jump.
                if ((oo & ~1u) != ga) {
                    switch (oo & ~1u) {
                    case 0x2023124:
                        goto L1;
                    case 0x202312c:
                        goto L2;
                    case 0x202312e:
                        goto L3;
                    case 0x202313a:
                        goto L4;
                    case 0x2023142:
                        goto L8;
                    case 0x2023146:
                        goto L9;
                    case 0x2023150:
                        goto L6;
                    default: {
                            // The unsigned subtraction maps any address inside this routine's body
                            // to less than 0x46. For example, 0x2023130 gives 0x16 and throws.
                            // Addresses below 0x202311a wrap to large values and fall through to
                            // IndirectJump.
                            if ((oo & ~1u) - 0x202311a < 0x46) {
                                throw Recomp.JumpError("FUN_02023118", 0x2023158, oo);
                            }
                            // R14 is saved before IndirectJump, so TailJump receives both the link
                            // value from before the jump and the original caller address.
                            var oq = ctx.R14;
                            Recomp.IndirectJump(ctx, oo);
                            Recomp.TailJump(ctx, oq, ga);
                            break;
                        }
                    }
                }
                // Bit 0 of the return address becomes the T bit (0x20). For example, the return
                // address = 0x2023141 leaves the CPU in Thumb state.
                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((oo & 0x1) << 5)), 0xff);
            }
            /// <summary>
            /// R0 holds a list owner, and the same pointer comes back in R0. The routine stores a
            /// constant in the owner's first word. It then visits each link record reached from the
            /// owner's +8 word and passes each one to FUN_0202318C.
            /// </summary>
            public static void FUN_02023160(RecompContext ctx) {
                Recomp.NoteEntry(0x2023160);
                uint ga = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2023172)) goto L1;
                    if (Recomp.TakePendingResume(0x202317a)) goto L2;
                    if (Recomp.TakePendingResume(0x202317e)) goto L3;
                    if (Recomp.TakePendingResume(0x2023180)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 7, true);
                Recomp.NoteBlock(ctx, 0x2023160);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2023160);
                uint p = ctx.R13;
                uint ea = p - 16;
                Memory.Write32(ea, ctx.R3);
                Memory.Write32(ea + 0x4, ctx.R4);
                Memory.Write32(ea + 0x8, ctx.R5);
                Memory.Write32(ea + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                ctx.R13 = p - 16;
                // R4 keeps the owner pointer across the loop and is handed back in R0 at exit.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023188);
                ctx.R0 = 0x20fa92c;
                Memory.Write32(ctx.R4, ctx.R0);
                // A stored node pointer is turned into its link record by adding 8, but only after
                // a zero check. A null head therefore stays 0 and ends the loop instead of
                // becoming 8. For example, a head of 0x2100000 gives a link at 0x2100008.
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                var oa = ctx.R0;
                ctx.Z = oa == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2023180, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 2, true);
                ctx.R0 = ctx.R0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023180, true);
                goto L4;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 3, true);
                Recomp.NoteBlock(ctx, 0x2023172);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2023172);
                // The following node is read from link+8 before the call, because FUN_0202318C
                // clears link+8. This uses the same zero-guarded +8 adjustment as the head.
                ctx.R5 = Loads.Word(ctx.R0 + 8);
                var ob = ctx.R5;
                uint tc = 0;
                var oc = ob - tc;
                ctx.N = (int)oc < 0;
                ctx.Z = oc == 0;
                ctx.C = ob >= tc;
                ctx.V = (int)((ob ^ tc) & (ob ^ oc)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202317a, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 1, true);
                    var od = ctx.R5;
                    uint te = 0x8;
                    var oe = od + te;
                    ctx.N = (int)oe < 0;
                    ctx.Z = oe == 0;
                    ctx.C = oe < od;
                    ctx.V = (int)((od ^ oe) & (te ^ oe)) < 0;
                    ctx.R5 = oe;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202318c, true);
                // This return address resumes at 0x202317e (L3) in Thumb state. R5, which holds
                // the next link, survives the call.
                ctx.R14 = 0x202317f;
                Recomp.PushActiveCall(0x202317e);
                Funcs.FUN_0202318C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202317e)) return;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023160, 1, true);
                ctx.R0 = ctx.R5;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023180, 2, true);
                var of = ctx.R0;
                ctx.Z = of == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2023172, true);
                    goto L1;
                }
                // Adding zero copies the owner pointer into R0 as the result. C and V end up
                // clear, and N and Z follow the pointer.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023180, 2, true);
                uint og = ctx.R4;
                uint tj = 0;
                uint oh = og + tj;
                ctx.N = (int)oh < 0;
                ctx.Z = oh == 0;
                ctx.C = oh < og;
                ctx.V = (int)((og ^ oh) & (tj ^ oh)) < 0;
                ctx.R0 = oh;
                // This restores R3, R4 and R5 from the frame pushed on entry and takes the return
                // address from its fourth word.
                var oi = ctx.R13;
                var oj = oi;
                ctx.R3 = Memory.Read32(oj);
                ctx.R4 = Memory.Read32(oj + 4);
                ctx.R5 = Memory.Read32(oj + 8);
                var ok = Memory.Read32(oj + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(oj, 4, false);
                ctx.R13 = oi + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ok, (ok & 0x1) != 0);
                // A plain return to the caller's address skips the dispatch and goes straight to
                // the state update at L5.
                if ((ok & ~1u) == ga) {
                    goto L5;
                }
                uint ol = ok & ~1u;
                switch (ol) {
                case 0x2023172:
                    goto L1;
                case 0x202317a:
                    goto L2;
                case 0x2023180:
                    goto L4;
                default: {
                        // Any address in the range 0x2023162 to 0x202318b that is not one of the
                        // cases above throws. Any other address is run through IndirectJump and
                        // TailJump.
                        if ((ok & ~1u) - 0x2023162 < 0x2a) {
                            throw Recomp.JumpError("FUN_02023160", 0x2023186, ok);
                        }
                        var om = ctx.R14;
                        Recomp.IndirectJump(ctx, ok);
                        Recomp.TailJump(ctx, om, ga);
                        break;
                    }
                }
            L5:
                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ok & 0x1) << 5)), 0xff);
            }
            /// <summary>
            /// R0 holds a link record laid out as words +4, +8 and +12, and R0 is never changed. If
            /// word +4 is zero, the routine returns without touching memory. Otherwise it
            /// decrements the counter at word +12 of the record that +4 points to, makes the
            /// neighbouring records point past this one, and clears all three words. It uses no
            /// stack frame and returns through R14.
            /// </summary>
            public static void FUN_0202318C(RecompContext ctx) {
                Recomp.NoteEntry(0x202318c);
                uint ga = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20231a4)) goto L1;
                    if (Recomp.TakePendingResume(0x20231b6)) goto L2;
                    if (Recomp.TakePendingResume(0x20231c2)) goto L3;
                    if (Recomp.TakePendingResume(0x20231d4)) goto L4;
                    if (Recomp.TakePendingResume(0x20231dc)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023180, 3, true);
                Recomp.NoteBlock(ctx, 0x202318c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202318c);
                // A zero owner word marks a record that is already detached, so the routine jumps
                // straight to the return.
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                var oa = ctx.R2;
                uint tb = 0;
                var ob = oa - tb;
                ctx.N = (int)ob < 0;
                ctx.Z = ob == 0;
                ctx.C = oa >= tb;
                ctx.V = (int)((oa ^ tb) & (oa ^ ob)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231dc, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023180, 6, true);
                // The owner's word at +12 is read, reduced by one and written back. For example, 3
                // becomes 2. A value of 0 would wrap to 0xFFFFFFFF.
                ctx.R1 = Loads.Word(ctx.R2 + 12);
                ctx.R1 = ctx.R1 - 1;
                Memory.Write32(ctx.R2 + 12, ctx.R1);
                // If the record's +8 node exists, that node's word +20 (its link record's +12)
                // takes this record's +12 value. Otherwise the update goes to the owner's +4 word
                // at L1.
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                var oc = ctx.R2;
                ctx.Z = oc == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231a4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2023180, 1, true) + CPUTiming.FetchCycles(0x20231a0, 2, true);
                    ctx.R1 = Loads.Word(ctx.R0 + 12);
                    Memory.Write32(ctx.R2 + 20, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231b6, true);
                    goto L2;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20231a0, 7, true);
                // With no +8 neighbour, the owner's +4 word takes this record's +12 node. If that
                // node exists, its word +16 (its link record's +8) is cleared.
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                Memory.Write32(ctx.R1 + 4, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                var od = ctx.R2;
                ctx.Z = od == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231b6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20231a0, 2, true);
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R2 + 16, ctx.R1);
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20231a0, 3, true);
                // The same update runs in the other direction. A nonzero +12 node gets this
                // record's +8 value in its word +16. A zero one sends control to L3, which updates
                // the owner's +8 word.
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                var oe = ctx.R2;
                uint te = 0;
                var of = oe - te;
                ctx.Z = of == 0;
                ctx.C = oe >= te;
                ctx.V = (int)((oe ^ te) & (oe ^ of)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231c2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20231a0, 2, true) + CPUTiming.FetchCycles(0x20231c0, 1, true);
                    ctx.R1 = Loads.Word(ctx.R0 + 8);
                    Memory.Write32(ctx.R2 + 16, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231d4, true);
                    goto L4;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20231c0, 7, true);
                // The owner's +8 word takes this record's +8 node. If that node is nonzero, its
                // word +20 is cleared.
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                Memory.Write32(ctx.R1 + 8, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                ctx.R2 = Loads.Word(ctx.R1 + 8);
                var og = ctx.R2;
                uint th = 0;
                var oh = og - th;
                ctx.Z = oh == 0;
                ctx.C = og >= th;
                ctx.V = (int)((og ^ th) & (og ^ oh)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20231d4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20231c0, 2, true);
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R2 + 20, ctx.R1);
                }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20231c0, 4, true);
                // All three words of the record are zeroed. A second call on the same record
                // therefore stops at the zero-owner check. N and Z are left as a move of zero
                // leaves them.
                uint oi = 0;
                ctx.N = (int)oi < 0;
                ctx.Z = oi == 0;
                ctx.R1 = oi;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                Memory.Write32(ctx.R0 + 12, ctx.R1);
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20231c0, 1, true);
                // The return goes through R14 directly, because this routine pushed nothing onto
                // the stack.
                var oj = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(oj, (oj & 0x1) != 0);
                if ((oj & ~1u) != ga) {
                    switch (oj & ~1u) {
                    case 0x20231a4:
                        goto L1;
                    case 0x20231b6:
                        goto L2;
                    case 0x20231c2:
                        goto L3;
                    case 0x20231d4:
                        goto L4;
                    case 0x20231dc:
                        goto L5;
                    default: {
                            // This applies the same inside-the-body check as the other routines,
                            // covering 0x202318e to 0x20231dd.
                            if ((oj & ~1u) - 0x202318e < 0x50) {
                                throw Recomp.JumpError("FUN_0202318C", 0x20231dc, oj);
                            }
                            var ok = ctx.R14;
                            Recomp.IndirectJump(ctx, oj);
                            Recomp.TailJump(ctx, ok, ga);
                            break;
                        }
                    }
                }
                // The T bit is taken from bit 0 of R14.
                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5)), 0xff);
            }
        }
    }
}
