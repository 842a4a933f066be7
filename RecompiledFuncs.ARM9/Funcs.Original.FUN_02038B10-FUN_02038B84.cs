/*
 * Five routines are modelled here. Each takes its arguments in ctx.R0–R3, keeps a stack frame in
 * emulated memory at ctx.R13 through Memory.Write32 and Memory.Read32, and leaves its result in
 * ctx.R0. Each charges fetch, jump and memory costs to Scheduler.Cycles and runs
 * Recomp.HandleEvents once that count reaches Scheduler.NextEvent. Calls out go through Funcs,
 * bracketed by Recomp.PushActiveCall and PopActiveCall, and the label after each call lets a
 * pending resume re-enter the body at that point. Each routine ends by popping a return address
 * and comparing it with SELF, the link register seen at entry; a mismatch leads to an indirect
 * jump, or to Recomp.JumpError when the address falls inside the routine's own range.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original {

            /// <summary>
            /// Reads the words at offsets 0x110 and 0x11C of the object in R0. When the first word
            /// is zero it returns at once, with R0 still holding the object pointer. Otherwise it
            /// calls FUN_01FF8134 with a 36-byte stack buffer, both words and the object, then
            /// calls FUN_01FF85E0 with the original R1, the buffer and the original R1 again.
            /// </summary>
            public static void FUN_02038B10(RecompContext ctx)
            {
                // Entry is recorded before the resume check, so it is noted whether the body
                // starts fresh or resumes at a label.
                Recomp.NoteEntry(0x02038B10);
                // SELF is the caller's return address with bit 0 cleared; the epilogue compares
                // the popped address with it to choose between a plain return and an indirect
                // jump.
                uint SELF = ctx.R14 & ~1u;
                // With a resume pending, control goes to the label after the interrupted call; if
                // neither label matches, the normal prologue runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02038B2E)) goto L_0x02038B2E;
                    if (Recomp.TakePendingResume(0x02038B38)) goto L_0x02038B38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B00, 8, true)
                                  + CPUTiming.FetchCycles(0x02038B20, 1, true);
                Recomp.NoteBlock(ctx, 0x02038B10);

                // Due events are handled before any register or stack change, so they see the
                // state at function entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02038B10);

                // Push of R4, R5 and the return address: the three words are stored below the
                // current R13 at ascending addresses, then R13 drops by 12, which is the layout
                // the epilogue reads back.
                var base_0 = ctx.R13;
                var addr_0 = base_0 - 12;
                Memory.Write32(addr_0 + 0, ctx.R4);
                Memory.Write32(addr_0 + 4, ctx.R5);
                Memory.Write32(addr_0 + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 3, true); /* start_block */
                ctx.R13 = base_0 - 12; /* push */
                // The extra 36 bytes are the buffer whose address goes to FUN_01FF8134 in R0; the
                // epilogue's add of 36 releases it.
                ctx.R13 = ctx.R13 - 36; /* sub.w sp, sp, #0x24 */
                ctx.R2 = 17;
                ctx.R3 = ctx.R0;
                // R2 becomes 17 << 4 = 272, that is 0x110, the offset of the field tested next.
                ctx.R2 = ctx.R2 << 4; /* shift_left */
                ctx.R5 = ctx.R1;
                // The compare with zero below sets Z from this word, and a zero word skips both
                // calls.
                ctx.R1 = Loads.Word((ctx.R3) + (ctx.R2)); /* ldr.w $r1, [$r3, $r2] */
                { uint _x=ctx.R1; uint _y=0; uint _r=_x-_y; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_x>= _y; ctx.V=(int)((_x^_y)&(_x^_r))<0; } /* cmp */
                if (ctx.Z /* beq 0x02038B38 */) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B38, true); goto L_0x02038B38; }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B20, 6, true);
                // 0x110 + 12 = 0x11C, so R2 ends up holding the word at object + 0x11C as the
                // third argument.
                ctx.R2 = ctx.R2 + 12;
                // R4 keeps the buffer address across the first call, because the second call needs
                // it as R1.
                ctx.R4 = ctx.R13;
                ctx.R2 = Loads.Word((ctx.R3) + (ctx.R2)); /* ldr.w $r2, [$r3, $r2] */
                { uint _a=ctx.R4; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r4, #0 */ /* csel:R0 */
                // R14 gets 0x02038B2F, the return address with bit 0 set so the return lands in
                // Thumb state; the blx itself is charged a flat 2 cycles.
                Scheduler.Cycles += 2; ctx.R14 = 0x02038B2F; /* blx #0x01FF8134 */
                // If the callee is unwinding and the runtime cannot resume at this return label,
                // the method returns at once and the rest of the body does not run.
                Recomp.PushActiveCall(0x02038B2E);
                Funcs.FUN_01FF8134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B2E)) return;
            L_0x02038B2E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B20, 5, true);
                // For the second call, R0 and R2 both take the original R1 kept in R5, and R1
                // takes the buffer the first call filled.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                { uint _a=ctx.R5; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R2=_s; } /* adds $r2, $r5, #0 */ /* csel:R2 */
                Scheduler.Cycles += 2; ctx.R14 = 0x02038B39; /* blx #0x01FF85E0 */
                Recomp.PushActiveCall(0x02038B38);
                Funcs.FUN_01FF85E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B38)) return;
            L_0x02038B38:

                uint value_0 = 0;
                // The loop exists only so that a popped address of 0x02038B38 runs this epilogue
                // again on the next frame; every other outcome leaves through break.
                while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038B20, 2, true);
                // The 36-byte buffer is dropped first, so R13 points at the saved R4, R5 and
                // return address when they are read.
                ctx.R13 = ctx.R13 + 36;
                var base_1 = ctx.R13;
                var addr_1 = base_1;
                ctx.R4 = Memory.Read32(addr_1 + 0);
                ctx.R5 = Memory.Read32(addr_1 + 4);
                // value_0 is the saved return address, and its bit 0 selects the instruction set
                // for the return.
                value_0 = Memory.Read32(addr_1 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 3, false); /* end_block */
                ctx.R13 = base_1 + 12; /* pop */
                Scheduler.Cycles += CPUTiming.JumpCycles(value_0, ((value_0 & 1) != 0));
                if ((value_0 & ~1U) != SELF) {
                    if ((value_0 & ~1U) == 0x02038B38)
                        continue;
                    // Unsigned wraparound turns this into a range test over 0x02038B12 through
                    // 0x02038B3B. For example, 0x02038B20 - 0x02038B12 = 14 < 42 throws, while
                    // 0x02038B10 wraps to 0xFFFFFFFE and goes on to IndirectJump.
                    if ((value_0 & ~1U) - 0x02038B12U < 42)
                        throw Recomp.JumpError("FUN_02038B10", 0x02038B3A, value_0);
                    // R14 is saved before IndirectJump so that TailJump receives the link register
                    // as it was at the jump, together with SELF.
                    var jump2Return = ctx.R14;
                    Recomp.IndirectJump(ctx, value_0);
                    Recomp.TailJump(ctx, jump2Return, SELF);
                    break;
                }
                break;
                }
                // This sets the CPSR Thumb bit (0x20) from bit 0 of the popped return address, so
                // the caller resumes in the instruction set its return address marks.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((value_0 & 1) != 0) ? 0x20U : 0U), 255); /* mask_copy_interworking */
                return;
            }

            /// <summary>
            /// Stores R1 into the first word of the object at R0, then runs FUN_020B2590 twice: on
            /// object + 4 with the original R2, and on object + 16 with the original R3. It returns
            /// the object pointer in R0.
            /// </summary>
            public static void FUN_02038B3C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02038B3C);
                uint SELF = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02038B4C)) goto L_0x02038B4C;
                    if (Recomp.TakePendingResume(0x02038B56)) goto L_0x02038B56;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B20, 2, true)
                                  + CPUTiming.FetchCycles(0x02038B40, 6, true);
                Recomp.NoteBlock(ctx, 0x02038B3C);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02038B3C);

                // Pushes R3, R4, R5 and the return address as four words below R13, which frees R4
                // and R5 to carry values across the calls.
                var base_0 = ctx.R13;
                var addr_0 = base_0 - 16;
                Memory.Write32(addr_0 + 0, ctx.R3);
                Memory.Write32(addr_0 + 4, ctx.R4);
                Memory.Write32(addr_0 + 8, ctx.R5);
                Memory.Write32(addr_0 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4, true); /* start_block */
                ctx.R13 = base_0 - 16; /* push */
                // R5 keeps the object pointer for the second call and for the return value. R4
                // keeps the original R3, because the first call may overwrite R0–R3.
                ctx.R5 = ctx.R0;
                Memory.Write32((ctx.R5), ctx.R1);
                ctx.R0 = ctx.R5 + 4;
                ctx.R1 = ctx.R2;
                { uint _a=ctx.R3; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R4=_s; } /* adds $r4, $r3, #0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2590, true); ctx.R14 = 0x02038B4D; /* bl #0x020B2590 */
                Recomp.PushActiveCall(0x02038B4C);
                Funcs.FUN_020B2590(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B4C)) return;
            L_0x02038B4C:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B40, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 16;
                { uint _a=ctx.R4; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R1=_s; } /* adds $r1, $r4, #0 */ /* csel:R1 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2590, true); ctx.R14 = 0x02038B57; /* bl #0x020B2590 */
                Recomp.PushActiveCall(0x02038B56);
                Funcs.FUN_020B2590(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B56)) return;
            L_0x02038B56:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038B40, 2, true);
                { uint _a=ctx.R5; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r5, #0 */ /* csel:R0 */
                var base_1 = ctx.R13;
                var addr_1 = base_1;
                ctx.R3 = Memory.Read32(addr_1 + 0);
                ctx.R4 = Memory.Read32(addr_1 + 4);
                ctx.R5 = Memory.Read32(addr_1 + 8);
                var value_0 = Memory.Read32(addr_1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 4, false); /* end_block */
                ctx.R13 = base_1 + 16; /* pop */
                Scheduler.Cycles += CPUTiming.JumpCycles(value_0, ((value_0 & 1) != 0));
                if ((value_0 & ~1U) != SELF) {
                    // Addresses 0x02038B3E through 0x02038B59, 28 bytes, count as inside this
                    // routine and raise JumpError.
                    if ((value_0 & ~1U) - 0x02038B3EU < 28)
                        throw Recomp.JumpError("FUN_02038B3C", 0x02038B58, value_0);
                    // There is no loop here, so after the indirect and tail jump control still
                    // reaches the CPSR update and the return.
                    var jump2Return = ctx.R14;
                    Recomp.IndirectJump(ctx, value_0);
                    Recomp.TailJump(ctx, jump2Return, SELF);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((value_0 & 1) != 0) ? 0x20U : 0U), 255); /* mask_copy_interworking */
                return;
            }

            /// <summary>
            /// Calls FUN_020B2560 on object + 16 and then on object + 4, the same offsets
            /// FUN_02038B3C fills but in reverse order. It returns the object pointer in R0.
            /// </summary>
            public static void FUN_02038B5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02038B5C);
                uint SELF = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02038B66)) goto L_0x02038B66;
                    if (Recomp.TakePendingResume(0x02038B6C)) goto L_0x02038B6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B40, 2, true)
                                  + CPUTiming.FetchCycles(0x02038B60, 3, true);
                Recomp.NoteBlock(ctx, 0x02038B5C);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02038B5C);

                // Only R4 and the return address are pushed, since R4 alone carries the object
                // pointer across both calls.
                var base_0 = ctx.R13;
                var addr_0 = base_0 - 8;
                Memory.Write32(addr_0 + 0, ctx.R4);
                Memory.Write32(addr_0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true); /* start_block */
                ctx.R13 = base_0 - 8; /* push */
                ctx.R4 = ctx.R0;
                { uint _a=ctx.R0; uint _b=16; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r0, #0x10 */ /* csel:R0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true); ctx.R14 = 0x02038B67; /* bl #0x020B2560 */
                Recomp.PushActiveCall(0x02038B66);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B66)) return;
            L_0x02038B66:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B60, 3, true);
                { uint _a=ctx.R4; uint _b=4; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r4, #4 */ /* csel:R0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true); ctx.R14 = 0x02038B6D; /* bl #0x020B2560 */
                Recomp.PushActiveCall(0x02038B6C);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B6C)) return;
            L_0x02038B6C:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038B60, 2, true);
                { uint _a=ctx.R4; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r4, #0 */ /* csel:R0 */
                var base_1 = ctx.R13;
                var addr_1 = base_1;
                ctx.R4 = Memory.Read32(addr_1 + 0);
                var value_0 = Memory.Read32(addr_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false); /* end_block */
                ctx.R13 = base_1 + 8; /* pop */
                Scheduler.Cycles += CPUTiming.JumpCycles(value_0, ((value_0 & 1) != 0));
                if ((value_0 & ~1U) != SELF) {
                    // Addresses 0x02038B5E through 0x02038B6F count as inside this routine.
                    if ((value_0 & ~1U) - 0x02038B5EU < 18)
                        throw Recomp.JumpError("FUN_02038B5C", 0x02038B6E, value_0);
                    var jump2Return = ctx.R14;
                    Recomp.IndirectJump(ctx, value_0);
                    Recomp.TailJump(ctx, jump2Return, SELF);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((value_0 & 1) != 0) ? 0x20U : 0U), 255); /* mask_copy_interworking */
                return;
            }

            /// <summary>
            /// Calls FUN_020A532C with the incoming registers unchanged, then stores zero in the
            /// word at 35244588 + 124 and returns 0 in R0.
            /// </summary>
            public static void FUN_02038B70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02038B70);
                uint SELF = ctx.R14 & ~1u;
                // A pending resume at 0x02038B76 skips the prologue and the call, because the
                // frame pushed before the interruption is still on the stack. Every other case
                // runs them normally.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02038B76))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B60, 3, true);
                    Recomp.NoteBlock(ctx, 0x02038B70);

                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02038B70);

                    var base_0 = ctx.R13;
                    var addr_0 = base_0 - 8;
                    // R3 is pushed with the return address to make an 8-byte frame; it is restored
                    // at exit and not used in between.
                    Memory.Write32(addr_0 + 0, ctx.R3);
                    Memory.Write32(addr_0 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true); /* start_block */
                    ctx.R13 = base_0 - 8; /* push */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x02038B77; /* bl #0x020A532C */
                    Recomp.PushActiveCall(0x02038B76);
                    Funcs.FUN_020A532C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B76)) return;
                }

                // The store address is a literal-pool constant, so loading it is charged as a word
                // read at 0x02038B80.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038B60, 4, true)
                                  + CPUTiming.ReadWordCycles(0x02038B80);
                ctx.R1 = 35244588;
                { uint _x=0; ctx.N=(int)_x<0; ctx.Z=_x==0; ctx.R0=_x; } /* movs $r0, #0 */
                // The same zero is both the stored value and the return value.
                Memory.Write32(ctx.R1 + 124, ctx.R0);
                var base_1 = ctx.R13;
                var addr_1 = base_1;
                ctx.R3 = Memory.Read32(addr_1 + 0);
                var value_0 = Memory.Read32(addr_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false); /* end_block */
                ctx.R13 = base_1 + 8; /* pop */
                Scheduler.Cycles += CPUTiming.JumpCycles(value_0, ((value_0 & 1) != 0));
                if ((value_0 & ~1U) != SELF) {
                    // Addresses 0x02038B72 through 0x02038B83 count as inside this routine.
                    if ((value_0 & ~1U) - 0x02038B72U < 18)
                        throw Recomp.JumpError("FUN_02038B70", 0x02038B7C, value_0);
                    var jump2Return = ctx.R14;
                    Recomp.IndirectJump(ctx, value_0);
                    Recomp.TailJump(ctx, jump2Return, SELF);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((value_0 & 1) != 0) ? 0x20U : 0U), 255); /* mask_copy_interworking */
                return;
            }

            /// <summary>
            /// Calls FUN_020A532C, builds a 16-byte stack record from its result and the incoming
            /// R0, and passes the record to FUN_02032D04. It then calls FUN_020BDC98 with the low
            /// 16 bits of that return. On a nonzero result it calls FUN_02032D04 again with 1, then
            /// FUN_02032AA8 with the result, a flag that is 1 only if that call returned 1, and 0.
            /// It returns 0 on every path.
            /// </summary>
            public static void FUN_02038B84(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02038B84);
                uint SELF = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02038B8E)) goto L_0x02038B8E;
                    if (Recomp.TakePendingResume(0x02038BA2)) goto L_0x02038BA2;
                    if (Recomp.TakePendingResume(0x02038BB2)) goto L_0x02038BB2;
                    if (Recomp.TakePendingResume(0x02038BC0)) goto L_0x02038BC0;
                    if (Recomp.TakePendingResume(0x02038BC6)) goto L_0x02038BC6;
                    if (Recomp.TakePendingResume(0x02038BD0)) goto L_0x02038BD0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B80, 5, true);
                Recomp.NoteBlock(ctx, 0x02038B84);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02038B84);

                // The frame holds R4, R5, R6 and the return address, with 16 more bytes below them
                // for the record at R13.
                var base_0 = ctx.R13;
                var addr_0 = base_0 - 16;
                Memory.Write32(addr_0 + 0, ctx.R4);
                Memory.Write32(addr_0 + 4, ctx.R5);
                Memory.Write32(addr_0 + 8, ctx.R6);
                Memory.Write32(addr_0 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4, true); /* start_block */
                ctx.R13 = base_0 - 16; /* push */
                ctx.R13 = ctx.R13 - 16; /* sub.w sp, sp, #0x10 */
                { uint _a=ctx.R0; uint _b=0; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R4=_s; } /* addw $r4, $r0, #0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x02038B8F; /* bl #0x020A532C */
                Recomp.PushActiveCall(0x02038B8E);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038B8E)) return;
            L_0x02038B8E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038B80, 9, true)
                                  + CPUTiming.FetchCycles(0x02038BA0, 1, true);
                // Record layout at R13: words 0 and 2 hold the FUN_020A532C result, and words 1
                // and 3 hold the incoming R0. R5 keeps the record address for the second
                // FUN_02032D04 call.
                ctx.R5 = ctx.R13;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32((ctx.R5), ctx.R0);
                { uint _a=ctx.R5; uint _b=0; uint _s=_a+_b; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r5, #0 */ /* csel:R0 */
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                { uint _x=0; ctx.N=(int)_x<0; ctx.Z=_x==0; ctx.R6=_x; } /* movs $r6, #0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); ctx.R14 = 0x02038BA3; /* bl #0x02032D04 */
                Recomp.PushActiveCall(0x02038BA2);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038BA2)) return;
            L_0x02038BA2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BA0, 8, true);
                // Shifting left then right by 16 keeps only the low half; for example, 0x12345678
                // becomes 0x5678, passed in R2.
                ctx.R0 = ctx.R0 << 16; /* shift_left */
                ctx.R2 = ctx.R0 >> 16; /* shift_right */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02038BD8);
                // R0 becomes the word stored at 35242192 plus 16, and with R1 = 4100 and the
                // 16-bit R2 these are FUN_020BDC98's arguments.
                ctx.R0 = 35242192;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02038BDC);
                ctx.R1 = 4100;
                ctx.R0 = Loads.Word((ctx.R0)); /* ldr.w $r0, [$r0] */
                { uint _a=ctx.R0; uint _b=16; uint _s=_a+_b; ctx.N=(int)_s<0; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r0, #0x10 */ /* csel:R0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true); ctx.R14 = 0x02038BB3; /* bl #0x020BDC98 */
                Recomp.PushActiveCall(0x02038BB2);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038BB2)) return;
            L_0x02038BB2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BA0, 2, true);
                { uint _a=ctx.R0; uint _b=0; uint _s=_a+_b; ctx.Z=_s==0; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R4=_s; } /* adds $r4, $r0, #0 */ /* csel:R4 */
                // A zero result skips both remaining calls and goes straight to the epilogue,
                // which still returns 0.
                if (ctx.Z /* beq 0x02038BD0 */) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02038BD0, true); goto L_0x02038BD0; }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BA0, 5, true);
                { uint _a=ctx.R5; uint _b=0; uint _s=_a+_b; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R0=_s; } /* adds $r0, $r5, #0 */ /* csel:R0 */
                ctx.R1 = 1;
                { uint _x=1; ctx.N=(int)_x<0; ctx.Z=_x==0; ctx.R5=_x; } /* movs $r5, #1 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); ctx.R14 = 0x02038BC1; /* bl #0x02032D04 */
                Recomp.PushActiveCall(0x02038BC0);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038BC0)) return;
            L_0x02038BC0:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BC0, 2, true);
                { uint _x=ctx.R0-1; ctx.Z=_x==0; }{}
                // Only a result of exactly 1 keeps R5 = 1; any other result, such as 0 or 2, falls
                // through and copies R6's 0 into R5.
                if (ctx.Z /* beq 0x02038BC6 */) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02038BC6, true); goto L_0x02038BC6; }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BC0, 1, true);
                ctx.R5 = ctx.R6;
            L_0x02038BC6:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038BC0, 5, true);
                // FUN_02032AA8 receives the FUN_020BDC98 result, the 0/1 flag and 0.
                ctx.R0 = ctx.R4;
                { uint _a=ctx.R5; uint _b=0; uint _s=_a+_b; ctx.C=_s<_a; ctx.V=(int)((_a^_s)&(_b^_s))<0; ctx.R1=_s; } /* adds $r1, $r5, #0 */ /* csel:R1 */
                { uint _x=0; ctx.N=(int)_x<0; ctx.Z=_x==0; ctx.R2=_x; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8, true); ctx.R14 = 0x02038BD1; /* bl #0x02032AA8 */
                Recomp.PushActiveCall(0x02038BD0);
                Funcs.FUN_02032AA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038BD0)) return;
            L_0x02038BD0:

                uint value_0 = 0;
                // A popped address of 0x02038BD0 reruns this epilogue on the next frame, and one
                // of 0x02038BC6 re-enters the last call's setup. A match with SELF breaks out to
                // the normal return.
                while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038BC0, 3, true);
                { uint _x=0; ctx.N=(int)_x<0; ctx.Z=_x==0; ctx.R0=_x; } /* movs $r0, #0 */
                ctx.R13 = ctx.R13 + 16;
                var base_1 = ctx.R13;
                var addr_1 = base_1;
                ctx.R4 = Memory.Read32(addr_1 + 0);
                ctx.R5 = Memory.Read32(addr_1 + 4);
                ctx.R6 = Memory.Read32(addr_1 + 8);
                value_0 = Memory.Read32(addr_1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 4, false); /* end_block */
                ctx.R13 = base_1 + 16; /* pop */
                Scheduler.Cycles += CPUTiming.JumpCycles(value_0, ((value_0 & 1) != 0));
                if ((value_0 & ~1U) == SELF)
                    break;
                var t_0 = value_0 & ~1U;
                if (t_0 == 0x02038BC6)
                    goto L_0x02038BC6;
                if (t_0 == 0x02038BD0)
                    continue;
                // Addresses 0x02038B86 through 0x02038BDF, 90 bytes, count as inside this routine
                // and raise JumpError.
                if (t_0 - 0x02038B86U < 90)
                    throw Recomp.JumpError("FUN_02038B84", 0x02038BD4, value_0);
                var jump2Return = ctx.R14;
                Recomp.IndirectJump(ctx, value_0);
                Recomp.TailJump(ctx, jump2Return, SELF);
                break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((value_0 & 1) != 0) ? 0x20U : 0U), 255); /* mask_copy_interworking */
                return;
            }

        }
    }
}
