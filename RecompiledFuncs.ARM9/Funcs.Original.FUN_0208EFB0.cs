/*
 * Looks up one record of a table of 598-byte records at 0x21a1b8c, chosen by R0, and walks its
 * slots 4 to 8. It returns in R0 the first slot whose halfword is nonzero and whose byte tests
 * pass, or 0xFFFFFFFF when none does. For each nonzero slot, FUN_0203C8C0 is called with sp+0x3c.
 * FUN_02075EAC is then called once or twice with a stack buffer and sp+0x3c, and byte 14 of that
 * buffer decides the match. Cycle counts, event handling and call tracking run alongside the
 * register work, and saved resume points let execution re-enter at any call return or block start.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 selects the record and R1 the test mode. On a normal return R0 holds the slot index
        /// or 0xFFFFFFFF, and R4 to R7 and SP are restored from the stack frame.
        /// </summary>
        public static void FUN_0208EFB0(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34140080U);

            // The caller's return address with bit 0 cleared is kept so the epilogue can tell a
            // plain return from a redirected one.
            uint @as = ctx.R14 & 4294967294U;

            // When a resume is pending, each TakePendingResume is tried against one block address
            // in order, and the first that claims it jumps into that block, skipping the prologue.
            // With no match, execution starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140106U)) {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140124U)) {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140136U)) {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140142U)) {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140146U)) {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140152U)) {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140168U)) {
                    goto L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140176U)) {
                    goto L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140178U)) {
                    goto L8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140180U)) {
                    goto L9;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34140188U)) {
                    goto L10;
                }
                
            }
            // The prologue's fetch cost is charged before the block is noted, and pending events
            // run once Cycles reaches NextEvent, before any stack word is written.
            Cycles += CPUTiming.FetchCycles(34140064U, 8, true) + CPUTiming.FetchCycles(34140096U, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34140080U);
            if (Cycles >= NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34140080U);

            }
            /* push {r4,r5,r6,r7,r14} */
            uint @at = ctx.R13;

            // Registers go to ascending addresses below SP, R4 lowest and R14 at SP-4, the same
            // order the epilogue reads them back.
            uint @do = @at - 20U;
            Memory.Write32(@do, ctx.R4);

            Memory.Write32(@do + 4U, ctx.R5);

            Memory.Write32(@do + 8U, ctx.R6);

            Memory.Write32(@do + 12U, ctx.R7);

            Memory.Write32(@do + 16U, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(@do, 5, true);
            ctx.R13 = @at - 20U;

            /* sub sp,#0x4c */
            ctx.R13 = ctx.R13 - 76U;

            /* movs r2,#0x0 */
            ctx.R2 = 0U;

            /* str r2,[sp,#0x48] */
            Memory.Write32(ctx.R13 + 72U, ctx.R2);

            /* ldr r2,=0x256 */
            Cycles += CPUTiming.ReadWordCycles(34140192U);
            ctx.R2 = 598U;

            /* mov r5,r1 */
            ctx.R5 = ctx.R1;

            /* ldr r3,=0x21a1b8c */
            Cycles += CPUTiming.ReadWordCycles(34140196U);
            ctx.R3 = 35265420U;

            /* muls r2,r0 */
            uint @if = ctx.R0 * ctx.R2;

            // The product wraps modulo 2^32. For R0 = 2 it is 1196, so R6 becomes 0x21a1b8c +
            // 1196.
            ctx.R2 = @if;

            /* movs r4,#0x4 */
            ctx.R4 = 4U;

            /* adds r6,r3,r2 */
            ctx.R6 = ctx.R3 + ctx.R2;

            /* subs r5,#0xa */
            ctx.R5 = ctx.R5 - 10U;

            /* add r7,sp,#0x28 */
            ctx.R7 = ctx.R13 + 40U;

            /* b 0x208f014 */
            Cycles += CPUTiming.JumpCycles(34140180U, true);
            // The loop is entered at its bound check with R4 = 4, R5 = R1 - 10 and R7 = sp+0x28.
            // Only R4 changes between iterations.
            goto L9;
L0:;
            /* movs r0,#0x14 */
            Cycles += CPUTiming.FetchCycles(34140096U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34140106U);
            if (Cycles >= NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34140106U);

            }
            ctx.R0 = 20U;

            /* muls r0,r4 */
            uint @in = ctx.R4 * ctx.R0;

            // The slot address is R6 + R4 * 20 and the halfword is read at +20 from it, so R4 = 4
            // reads record offset 100 and R4 = 8 reads offset 180.
            ctx.R0 = @in;

            /* adds r0,r6,r0 */
            ctx.R0 = ctx.R6 + ctx.R0;

            /* ldrh r1,[r0,#0x14] */
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20U);

            /* cmp r1,#0x0 */
            uint @is = ctx.R1;

            uint on = 0U;

            uint @or = @is - on;

            ctx.N = (int)@or < 0;
            ctx.Z = @or == 0U;
            ctx.C = @is >= on;
            // A zero halfword sets Z and skips the slot straight to the increment at L8, with no
            // calls made.
            ctx.V = (int)((@is ^ on) & (@is ^ @or)) < 0;

            /* beq 0x208f012 */
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34140178U, true);
                goto L8;
            }
            Cycles += CPUTiming.FetchCycles(34140096U, 3, true);

            /* add r0,sp,#0x3c */
            ctx.R0 = ctx.R13 + 60U;

            Cycles += CPUTiming.JumpCycles(33802432U, true);
            ctx.R14 = 34140125U;
            // PushActiveCall and PopActiveCall bracket the call with its return address 34140124.
            // R14 holds that address with bit 0 set.
            LibRecomp.ARM9.Recomp.PushActiveCall(34140124U);
            Funcs.FUN_0203C8C0(ctx);

            LibRecomp.ARM9.Recomp.PopActiveCall();

            // If an unwind is in progress and cannot resume at this return point, the function
            // leaves at once without popping its frame or restoring R4 to R7.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34140124U)) {
            
                return;
            }
L1:;
            /* cmp r5,#0x1 */
            Cycles += CPUTiming.FetchCycles(34140096U, 2, true) + CPUTiming.FetchCycles(34140128U, 1, true);
            // This is an unsigned test of R5 = R1 - 10, and bhi is taken when R5 > 1. R1 = 10
            // gives 0 and R1 = 11 gives 1, and both fall through. R1 = 12 gives 2 and R1 = 5 wraps
            // to 0xFFFFFFFB, and both branch to L4.
            uint @add = ctx.R5;

            uint @and = 1U;

            uint eik = @add - @and;

            ctx.N = (int)eik < 0;
            ctx.Z = eik == 0U;
            ctx.C = @add >= @and;
            ctx.V = (int)((@add ^ @and) & (@add ^ eik)) < 0;

            /* add r1,sp,#0x3c */
            ctx.R1 = ctx.R13 + 60U;

            /* bhi 0x208eff2 */
            if (ctx.C && !ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34140146U, true);
                goto L4;
            }
            // On the fall-through path for R1 of 10 or 11, one call is made with R0 = R7 (sp+0x28)
            // and R1 = sp+0x3c, which was set before the branch.
            Cycles += CPUTiming.FetchCycles(34140128U, 3, true);

            /* adds r0,r7,#0x0 */
            uint eil = ctx.R7;

            uint eim = 0U;

            uint ein = eil + eim;

            ctx.N = (int)ein < 0;
            ctx.Z = ein == 0U;
            ctx.C = ein < eil;
            ctx.V = (int)((eil ^ ein) & (eim ^ ein)) < 0;
            // Adding zero recomputes N and Z from R7 and always clears C and V.
            ctx.R0 = ein;
            Cycles += CPUTiming.JumpCycles(34037420U, true);
            ctx.R14 = 34140137U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34140136U);
            Funcs.FUN_02075EAC(ctx);

            LibRecomp.ARM9.Recomp.PopActiveCall();

            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34140136U)) {
            
                return;
            }
L2:;

            /* ldrb r0,[r7,#0xe] */
            Cycles += CPUTiming.FetchCycles(34140128U, 3, true);
            // Byte 14 of the buffer at sp+0x28 is read after the call. A value of 2 is a match,
            // and anything else moves on to the next slot.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 14U);

            /* cmp r0,#0x2 */
            uint eio = ctx.R0 - 2U;

            // Only Z is updated because bne reads nothing else; N, C and V keep their earlier
            // values.
            ctx.Z = eio == 0U;

            /* bne 0x208f012 */
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34140178U, true);
                goto L8;
            }
L3:;

            /* adds r0,r4,#0x0 */
            Cycles += CPUTiming.FetchCycles(34140128U, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34140142U);
            if (Cycles >= NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34140142U);

            }
            uint eip = ctx.R4;

            uint eiq = 0U;

            uint eir = eip + eiq;

            ctx.N = (int)eir < 0;
            ctx.Z = eir == 0U;
            ctx.C = eir < eip;
            ctx.V = (int)((eip ^ eir) & (eiq ^ eir)) < 0;
            // On a match, R0 takes the current slot index R4, from 4 to 8, and control goes to the
            // shared epilogue.
            ctx.R0 = eir;

            /* b 0x208f01c */
            Cycles += CPUTiming.JumpCycles(34140188U, true);
            goto L10;
L4:;

            /* add r0,sp,#0x14 */
            Cycles += CPUTiming.FetchCycles(34140128U, 3, true);
            // Other R1 values first call FUN_02075EAC with the buffer at sp+0x14, with R1 still
            // holding sp+0x3c from before the branch.
            ctx.R0 = ctx.R13 + 20U;
            Cycles += CPUTiming.JumpCycles(34037420U, true);
            ctx.R14 = 34140153U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34140152U);
            Funcs.FUN_02075EAC(ctx);

            LibRecomp.ARM9.Recomp.PopActiveCall();

            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34140152U)) {
            
                return;
            }
L5:;

            /* add r0,sp,#0x14 */
            Cycles += CPUTiming.FetchCycles(34140128U, 4, true);
            // If byte 14 of the sp+0x14 buffer equals 1, the slot matches at once through L7.
            // Otherwise FUN_02075EAC is called again with SP as the buffer and R1 reloaded with
            // sp+0x3c.
            ctx.R0 = ctx.R13 + 20U;

            /* ldrb r0,[r0,#0xe] */
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14U);

            /* cmp r0,#0x1 */
            uint eis = ctx.R0;

            uint eit = 1U;

            uint eiu = eis - eit;

            ctx.N = (int)eiu < 0;
            ctx.Z = eiu == 0U;
            ctx.C = eis >= eit;
            ctx.V = (int)((eis ^ eit) & (eis ^ eiu)) < 0;

            /* beq 0x208f010 */
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34140176U, true);
                goto L7;
            }
            Cycles += CPUTiming.FetchCycles(34140160U, 4, true);

            /* mov r0,sp */
            ctx.R0 = ctx.R13;

            /* add r1,sp,#0x3c */
            ctx.R1 = ctx.R13 + 60U;
            Cycles += CPUTiming.JumpCycles(34037420U, true);
            ctx.R14 = 34140169U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34140168U);
            Funcs.FUN_02075EAC(ctx);

            LibRecomp.ARM9.Recomp.PopActiveCall();

            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34140168U)) {
            
                return;
            }
L6:;

            /* mov r0,sp */
            Cycles += CPUTiming.FetchCycles(34140160U, 4, true);
            // Byte 14 of the buffer at SP must equal 2 for a match; any other value skips the
            // slot.
            ctx.R0 = ctx.R13;

            /* ldrb r0,[r0,#0xe] */
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14U);

            /* cmp r0,#0x2 */
            uint eiv = ctx.R0 - 2U;

            ctx.Z = eiv == 0U;

            /* bne 0x208f012 */
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34140178U, true);
                goto L8;
            }
L7:;

            /* b 0x208efee */
            Cycles += CPUTiming.FetchCycles(34140160U, 1, true);
            // L7 only jumps to L3, so either successful byte test on this path ends with R0 = R4.
            Cycles += CPUTiming.JumpCycles(34140142U, true);
            goto L3;
L8:;
            /* adds r4,r4,#0x1 */
            Cycles += CPUTiming.FetchCycles(34140160U, 1, true);
            // Every skipped or failed slot comes here, so each R4 value is tried once.
            ctx.R4 = ctx.R4 + 1U;
L9:;
            /* cmp r4,#0x9 */
            Cycles += CPUTiming.FetchCycles(34140160U, 2, true);
            // This is a signed compare with 9. blt runs the body while N differs from V, so R4
            // takes the values 4 through 8 and the loop ends when it reaches 9. Z is not needed by
            // blt and is left unset.
            uint ejn = ctx.R4;

            uint ejo = 9U;

            uint ejp = ejn - ejo;

            ctx.N = (int)ejp < 0;
            ctx.C = ejn >= ejo;
            ctx.V = (int)((ejn ^ ejo) & (ejn ^ ejp)) < 0;

            /* blt 0x208efca */
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(34140106U, true);
                goto L0;
            }
            Cycles += CPUTiming.FetchCycles(34140160U, 2, true);

            /* movs r0,#0x0 */
            ctx.R0 = 0U;

            // mvns of zero gives 0xFFFFFFFF, the no-match result. It sets N and Z and leaves C and
            // V alone.
            uint ejq = ~ctx.R0;

            ctx.N = (int)ejq < 0;
            ctx.Z = ejq == 0U;

            /* mvns r0,r0 */
            ctx.R0 = ejq;
L10:;
            uint ejr, ejs, ejt, eju, ejv;

            // The epilogue pops R4 to R7 and the return address. It sits in a loop because a
            // popped address equal to 34140188, this epilogue's own start, runs it again.
            do {
                Cycles += 1 + CPUTiming.FetchCycles(34140160U, 2, true);

                /* add sp,#0x4c */
                ctx.R13 = ctx.R13 + 76U;
                // SP is first raised by 76 to drop the locals. The five saved words are then read
                // back and SP advances 20 more, undoing the prologue's 96 bytes.
                ejr = ctx.R13;
                ejs = ejr;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ejs);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ejs + 4U);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ejs + 8U);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(ejs + 12U);
                ejt = NTRModern.ARM9.Memory.Read32(ejs + 16U);
                Cycles -= CPUTiming.SequentialSaving(ejs, 5, false);
                ctx.R13 = ejr + 20U;

                /* pop {r4,r5,r6,r7,r15} */
                Cycles += CPUTiming.JumpCycles(ejt, (ejt & 1U) != 0U);
                // A popped address equal to the entry R14, both with bit 0 cleared, is a normal
                // return to the caller.
                if ((ejt & 4294967294U) == @as) {
                    goto L12;
                }
                eju = ejt & 4294967294U;

                // Any other popped address that is a block start in this function jumps there
                // directly. The split at 34140142 divides the candidates between two smaller
                // switches.
                if (eju <= 34140142U) {
                    switch (eju) {
                    case 34140106U: goto L0;
                    case 34140142U: goto L3;
                    }
                }
                else {
                    switch (eju) {
                    case 34140146U: goto L4;
                    case 34140176U: goto L7;
                    case 34140177U: goto L11;
                    case 34140178U: goto L8;
                    case 34140179U: goto L11;
                    case 34140180U: goto L9;
                    }
                }

            } while (eju == 34140188U);
L11:;
            // A target inside [34140082, 34140200) that matched no block throws JumpError. For
            // example, 34140090 - 34140082 = 8, which is below 118. The unsigned subtraction wraps
            // lower targets to large values, so they do not throw.
            if ((ejt & 4294967294U) - 34140082U < 118U) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208EFB0", 34140190U, ejt);
            }
            // Targets outside the function go through IndirectJump, and TailJump then receives the
            // R14 saved just before that call together with @as.
            ejv = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, ejt);
            LibRecomp.ARM9.Recomp.TailJump(ctx, ejv, @as);
L12:;
            // On return, CPSR bit 5 (the Thumb flag) is set from bit 0 of the return address. No
            // other CPSR bit changes.
            ctx.WriteCPSR(ctx.CPSR & (~(1U << 5)) | ((ejt & 1U) << 5), 0b11111111);
        }
    }
}
