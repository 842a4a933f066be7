/*
 * Runs one ARM9 Thumb routine at guest address 0x0208883c against the register context ctx. It
 * pushes r3 and the link register, reads a signed byte at offset 2 from guest address 0x021A5C98,
 * and uses that byte to pick one of seven call blocks. Values above 0x1B, compared unsigned, go
 * straight to the last block. The other values index a halfword table in guest memory, and each
 * entry plus 0x02088856 must equal one of the switch's seven block addresses. Each block sets r0
 * to its own constant, r1 to 0 and r2 to 0x10, calls FUN_020CCD6C, then pops the saved pair and
 * returns, while cycle costs build up in Scheduler.Cycles.
 */
using System;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All register and flag state comes in and goes out through ctx. On entry, ctx.R13
            /// must point at writable guest memory with at least 8 bytes free below it, and ctx.R14
            /// must hold the caller's return address, whose bit 0 is treated as the Thumb flag.
            /// </summary>
            public static void FUN_0208883C(LibRecomp.RecompContext ctx)
            {
                // NoteEntry runs before the resume checks, so it also runs when execution
                // re-enters one of the labelled blocks below.
                NoteEntry(0x0208883cu);
                // Bit 0 of the link value only marks Thumb state, so it is cleared here. For
                // example, a link of 0x02001235 gives 0x02001234, the value each POP block
                // compares the popped address against to choose between a plain return and a jump.
                var returnAddress = ctx.R14 & ~1u;
                // Each address tested below is either the start of a switch target block or the
                // instruction after a call to FUN_020CCD6C. The first address that
                // TakePendingResume accepts picks the label, and jumping there skips the prologue,
                // so the stack is not pushed again.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0208888cu)) goto label_block_002;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02088896u)) goto label_block_003;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02088898u)) goto label_block_004;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888a2u)) goto label_block_005;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888a4u)) goto label_block_006;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888aeu)) goto label_block_007;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888b0u)) goto label_block_008;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888bau)) goto label_block_009;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888bcu)) goto label_block_010;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888c6u)) goto label_block_011;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888c8u)) goto label_block_012;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888d2u)) goto label_block_013;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888d4u)) goto label_block_014;
                    // When no address matches, control falls through and runs from the prologue as
                    // on a normal call.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020888deu)) goto label_block_015;
                }

                // 0x0208883cu: PUSH {r3, r14}
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088820u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088840u, 4, true);
                // NoteBlock and the HandleEvents check appear only in this entry block. Events are
                // handled here once the cycle count reaches Scheduler.NextEvent, before any guest
                // memory is read or written.
                NoteBlock(ctx, 0x0208883cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208883cu);
                {
                    // The push is full-descending: r3 goes to sp-8 and r14 to sp-4, so the
                    // lower-numbered register sits at the lower address. For example, with sp at
                    // 0x027E3F00 the words land at 0x027E3EF8 and 0x027E3EFC, and sp becomes
                    // 0x027E3EF8.
                    var eh = ctx.R13;
                    var ei = eh - 0x00000008u;
                    NTRModern.ARM9.Memory.Write32(ei, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(ei + 4, ctx.R14);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ei, 2, true);
                    // The stack pointer is lowered only after both writes. Every POP block adds
                    // the same 8 back.
                    ctx.R13 = eh - 0x00000008u;
                }

                // 0x0208883eu: LDR r1, [0x020888e0]
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020888e0u);
                // The literal-pool load is replaced by its constant, so only the read's cycle cost
                // is charged and address 0x020888e0 is not actually read.
                ctx.R1 = 0x021A5C98u;

                // 0x02088840u: MOV r0, #0x2
                ctx.R0 = 0x00000002u;

                // 0x02088842u: LDRSB r0, [r1, r0]
                ctx.R0 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);

                // 0x02088844u: CMP r0, #0x1b
                {
                    // At this point r0 holds the byte at 0x021A5C9A, sign-extended to 32 bits, so
                    // a stored 0xFF arrives as 0xFFFFFFFF.
                    var op = ctx.R0;
                    var imm = unchecked((uint)0x0000001B);
                    var res = unchecked(op - imm);
                    ctx.Z = (res == 0);
                    // C is set when no borrow occurs, which means op is at least 0x1B when both
                    // are seen as unsigned values.
                    ctx.C = (op >= imm);
                    // V is set when the operands' signs differ and the result's sign differs from
                    // op, which is signed overflow of the subtraction.
                    ctx.V = (int)(((op ^ imm) & (op ^ res))) < 0;
                }
                // C set with Z clear is the unsigned "higher" test, so any r0 above 0x1B takes the
                // branch. Because the byte was sign-extended, any negative value, such as -1 as
                // 0xFFFFFFFF, also counts as higher. Only 0 through 0x1B reach the table lookup.
                if (ctx.C && !ctx.Z)
                {
                    // The taken branch is charged jump cycles to 0x020888d4, where block 014 sets
                    // r0 to 6 before its call.
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020888d4u, true);
                    goto label_block_014;
                }

                // 0x02088848u: ADD r0, r0, r0
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088840u, 6, true);
                {
                    // Doubling r0 turns the index into a byte offset into a table of halfwords.
                    // With r0 at most 0x1B the sum is at most 0x36, so the V flag computed here is
                    // always clear on this path.
                    var ej = ctx.R0;
                    var ek = ctx.R0;
                    var el = ej + ek;
                    ctx.V = (int)(((ej ^ el) & (ek ^ el))) < 0;
                    ctx.R0 = el;
                }

                // 0x0208884au: ADD r0, pc
                ctx.R0 = ctx.R0 + 0x0208884eu;

                // 0x0208884cu: LDRH r0, [r0, #0x6]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x00000006u);

                // 0x0208884eu: LSL r0, r0, #0x10
                ctx.R0 = ctx.R0 << 16;
                {
                    // LSL #16 followed by this arithmetic shift right sign-extends the loaded
                    // halfword. For example, 0x0036 stays 0x36, while 0xFFF0 becomes 0xFFFFFFF0,
                    // which is -16.
                    var _r = (uint)((int)ctx.R0 >> 16);
                    // Carry takes bit 15 of the shifted value, the last bit the arithmetic shift
                    // by 16 moves out.
                    ctx.C = (ctx.R0 & 0x00008000u) != 0;
                    ctx.R0 = _r;
                }

                // 0x02088852u: ADD r15, r0
                {
                    // The table entry address is 0x02088854 + 2 × index: 0x0208884e from the pc
                    // add plus the 6-byte offset. The signed entry is then added to 0x02088856.
                    // For index 3 the halfword at 0x0208885a is read, and an entry of 0x36 gives
                    // 0x0208888c, the start of block 002.
                    var em = 0x02088856U + ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(em, true);
                    // Bit 0 is masked off before matching, and only the seven listed block starts
                    // have a case.
                    switch (em & ~1u)
                    {
                        case 0x0208888cu: goto label_block_002;
                        case 0x02088898u: goto label_block_004;
                        case 0x020888a4u: goto label_block_006;
                        case 0x020888b0u: goto label_block_008;
                        case 0x020888bcu: goto label_block_010;
                        case 0x020888c8u: goto label_block_012;
                        case 0x020888d4u: goto label_block_014;

                        default:
                            // Any other computed target has no block in this method, so the
                            // exception from SwitchError is thrown with the method name, the
                            // jump's address and the computed target.
                            throw SwitchError("FUN_0208883C", 0x02088852u, em);
                    }
                }

            // The seven call blocks share one shape and differ only in the constant put in r0,
            // which is 8 here. r1 is always 0 and r2 always 0x10 before FUN_020CCD6C is called.
            label_block_002:
                // 0x0208888cu: MOV r0, #0x8
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088880u, 5, true);
                ctx.R0 = 0x00000008u;

                // 0x0208888eu: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x02088890u: MOV r2, #0x10
                {
                    // This Thumb move also sets N and Z, and for 0x10 both end up clear. C and V
                    // keep the values left by the CMP and shift above.
                    var en = unchecked((uint)0x00000010);
                    ctx.N = (int)en < 0;
                    ctx.Z = (en == 0);
                    ctx.R2 = en;
                }

                // 0x02088892u: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                // The link register gets the address of the following POP with bit 0 set, marking
                // a Thumb return: 0x02088896 | 1 = 0x02088897.
                ctx.R14 = 0x02088897u;
                // PushActiveCall and PopActiveCall bracket the call using the same address that
                // appears in the entry resume checks for block 003.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02088896u);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // While the library reports unwinding, execution continues into block 003 only if
                // TryResumeAt accepts 0x02088896. Otherwise the method returns at once, leaving
                // the two pushed words on the guest stack and r13 still lowered by 8.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02088896u)) return;

            // Each POP block restores r3 from the lower word, takes the return target from the
            // next word and raises r13 by 8, which undoes the prologue's push.
            label_block_003:
                // 0x02088896u: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088880u, 1, true));
                {
                    var eo = ctx.R13;
                    var ep = eo;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ep);
                    var eq = NTRModern.ARM9.Memory.Read32(ep + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ep, 2, false);
                    ctx.R13 = eo + 0x00000008u;
                    // The jump cost passes bit 0 of the popped value, so a Thumb target and an ARM
                    // target are charged differently.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eq, (eq & 1) != 0);
                    // A normal return matches the caller's link address computed at entry and goes
                    // straight to the CPSR update. The block below runs only when the stack held
                    // some other address.
                    if ((eq & ~1u) != returnAddress)
                    {
                        // A popped address that is one of this method's seven block starts
                        // continues at that block, with bit 0 ignored.
                        switch (eq & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        // Unsigned subtraction makes this a single range check. Addresses from
                        // 0x0208883e through 0x020888e3 that are not block starts throw JumpError,
                        // while an address below 0x0208883e wraps to a huge value and fails the
                        // test.
                        if (((eq & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x02088896u, eq);
                        // r14 is captured before IndirectJump runs, and TailJump receives that
                        // captured value together with this method's returnAddress.
                        var er = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, eq);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, er, returnAddress);
                    }
                    // CPSR bit 5 (Thumb state) is set from bit 0 of the return address. The other
                    // bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((eq & 1u) << 5), 0xFF);
                }
                // The caller gets back the restored r3, the raised r13 and the updated Thumb bit
                // in ctx.
                return;

            // This block has the same shape as block 002, with r0 set to 5, and its call returns
            // into the POP at 0x020888a2.
            label_block_004:
                // 0x02088898u: MOV r0, #0x5
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02088880u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 1, true);
                ctx.R0 = 0x00000005u;

                // 0x0208889au: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x0208889cu: MOV r2, #0x10
                {
                    var es = unchecked((uint)0x00000010);
                    ctx.N = (int)es < 0;
                    ctx.Z = (es == 0);
                    ctx.R2 = es;
                }

                // 0x0208889eu: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                // This is 0x020888a2 | 1, the Thumb return into block 005.
                ctx.R14 = 0x020888a3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888a2u);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // This is the same unwinding check as block 002, keyed to 0x020888a2.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888a2u)) return;

            // This POP block matches block 003 except for the fetch base and the jump-site address
            // reported to JumpError.
            label_block_005:
                // 0x020888a2u: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 1, true));
                {
                    var et = ctx.R13;
                    var eu = et;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(eu);
                    var ev = NTRModern.ARM9.Memory.Read32(eu + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eu, 2, false);
                    ctx.R13 = et + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ev, (ev & 1) != 0);
                    if ((ev & ~1u) != returnAddress)
                    {
                        switch (ev & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        if (((ev & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888a2u, ev);
                        var ew = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, ev);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, ew, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ev & 1u) << 5), 0xFF);
                }
                return;

            // This block puts 0x0C in r0, and its call returns into block 007 at 0x020888ae.
            label_block_006:
                // 0x020888a4u: MOV r0, #0xc
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 5, true);
                ctx.R0 = 0x0000000Cu;

                // 0x020888a6u: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x020888a8u: MOV r2, #0x10
                {
                    var ex = unchecked((uint)0x00000010);
                    ctx.N = (int)ex < 0;
                    ctx.Z = (ex == 0);
                    ctx.R2 = ex;
                }

                // 0x020888aau: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                // This is 0x020888ae | 1, so FUN_020CCD6C returns into block 007 in Thumb state.
                ctx.R14 = 0x020888afu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888aeu);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888aeu)) return;

            // This block pops and returns exactly like block 003, reporting 0x020888ae as the jump
            // site on an in-range bad target.
            label_block_007:
                // 0x020888aeu: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 1, true));
                {
                    var ey = ctx.R13;
                    var ez = ey;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ez);
                    var fa = NTRModern.ARM9.Memory.Read32(ez + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ez, 2, false);
                    ctx.R13 = ey + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fa, (fa & 1) != 0);
                    if ((fa & ~1u) != returnAddress)
                    {
                        switch (fa & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        if (((fa & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888aeu, fa);
                        var fb = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, fa);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, fb, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((fa & 1u) << 5), 0xFF);
                }
                return;

            // This block puts 7 in r0, and its call returns into block 009 at 0x020888ba.
            label_block_008:
                // 0x020888b0u: MOV r0, #0x7
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 5, true);
                ctx.R0 = 0x00000007u;

                // 0x020888b2u: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x020888b4u: MOV r2, #0x10
                {
                    var fc = unchecked((uint)0x00000010);
                    ctx.N = (int)fc < 0;
                    ctx.Z = (fc == 0);
                    ctx.R2 = fc;
                }

                // 0x020888b6u: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                ctx.R14 = 0x020888bbu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888bau);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If unwinding and TryResumeAt refuses 0x020888ba, the method returns without
                // popping the saved pair.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888bau)) return;

            // This block uses the same pop-and-return logic. An unexpected in-range popped address
            // reports 0x020888ba as the jump site.
            label_block_009:
                // 0x020888bau: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 1, true));
                {
                    var fd = ctx.R13;
                    var fe = fd;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(fe);
                    var ff = NTRModern.ARM9.Memory.Read32(fe + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(fe, 2, false);
                    ctx.R13 = fd + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ff, (ff & 1) != 0);
                    if ((ff & ~1u) != returnAddress)
                    {
                        switch (ff & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        if (((ff & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888bau, ff);
                        var fg = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, ff);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, fg, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ff & 1u) << 5), 0xFF);
                }
                return;

            // This block puts 9 in r0. Its fetch cost is charged as 2 from base 0x020888a0 and 3
            // from base 0x020888c0, since the block starts at 0x020888bc, just below 0x020888c0.
            label_block_010:
                // 0x020888bcu: MOV r0, #0x9
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888a0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 3, true);
                ctx.R0 = 0x00000009u;

                // 0x020888beu: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x020888c0u: MOV r2, #0x10
                {
                    var fh = unchecked((uint)0x00000010);
                    ctx.N = (int)fh < 0;
                    ctx.Z = (fh == 0);
                    ctx.R2 = fh;
                }

                // 0x020888c2u: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                ctx.R14 = 0x020888c7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888c6u);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888c6u)) return;

            // This POP block works like the others and falls back to IndirectJump and TailJump
            // only for targets outside the method's range.
            label_block_011:
                // 0x020888c6u: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 1, true));
                {
                    var fi = ctx.R13;
                    var fj = fi;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(fj);
                    var fk = NTRModern.ARM9.Memory.Read32(fj + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(fj, 2, false);
                    ctx.R13 = fi + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fk, (fk & 1) != 0);
                    if ((fk & ~1u) != returnAddress)
                    {
                        switch (fk & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        if (((fk & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888c6u, fk);
                        var fl = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, fk);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, fl, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((fk & 1u) << 5), 0xFF);
                }
                return;

            // This block puts 4 in r0, and its call returns into block 013 at 0x020888d2.
            label_block_012:
                // 0x020888c8u: MOV r0, #0x4
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 5, true);
                ctx.R0 = 0x00000004u;

                // 0x020888cau: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x020888ccu: MOV r2, #0x10
                {
                    var fm = unchecked((uint)0x00000010);
                    ctx.N = (int)fm < 0;
                    ctx.Z = (fm == 0);
                    ctx.R2 = fm;
                }

                // 0x020888ceu: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                ctx.R14 = 0x020888d3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888d2u);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888d2u)) return;

            // This block pops the pair and returns. A table-block target in the popped word loops
            // back into one of the call blocks instead.
            label_block_013:
                // 0x020888d2u: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 1, true));
                {
                    var fn = ctx.R13;
                    var fo = fn;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(fo);
                    var fp = NTRModern.ARM9.Memory.Read32(fo + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(fo, 2, false);
                    ctx.R13 = fn + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fp, (fp & 1) != 0);
                    if ((fp & ~1u) != returnAddress)
                    {
                        switch (fp & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        if (((fp & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888d2u, fp);
                        var fq = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, fp);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, fq, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((fp & 1u) << 5), 0xFF);
                }
                return;

            // This block is reached from the out-of-range branch after the CMP and from any table
            // entry that sums to 0x020888d4. It puts 6 in r0.
            label_block_014:
                // 0x020888d4u: MOV r0, #0x6
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 5, true);
                ctx.R0 = 0x00000006u;

                // 0x020888d6u: MOV r1, #0x0
                ctx.R1 = 0x00000000u;

                // 0x020888d8u: MOV r2, #0x10
                {
                    var fr = unchecked((uint)0x00000010);
                    ctx.N = (int)fr < 0;
                    ctx.Z = (fr == 0);
                    ctx.R2 = fr;
                }

                // 0x020888dau: BL 0x020ccd6c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020ccd6cu, true);
                ctx.R14 = 0x020888dfu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020888deu);
                RecompiledFuncs.ARM9.Funcs.FUN_020CCD6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020888deu)) return;

            // This is the last POP block. Each path through the method ends at one of the seven
            // return statements or an early return while unwinding, unless an exception is thrown.
            label_block_015:
                // 0x020888deu: POP {r3, r15}
                Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020888c0u, 1, true));
                {
                    var fs = ctx.R13;
                    var ft = fs;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ft);
                    var fu = NTRModern.ARM9.Memory.Read32(ft + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ft, 2, false);
                    ctx.R13 = fs + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fu, (fu & 1) != 0);
                    if ((fu & ~1u) != returnAddress)
                    {
                        switch (fu & ~1u)
                        {
                            case 0x0208888cu: goto label_block_002;
                            case 0x02088898u: goto label_block_004;
                            case 0x020888a4u: goto label_block_006;
                            case 0x020888b0u: goto label_block_008;
                            case 0x020888bcu: goto label_block_010;
                            case 0x020888c8u: goto label_block_012;
                            case 0x020888d4u: goto label_block_014;
                        }
                        // As in each POP block, only addresses in 0x0208883e–0x020888e3 that are
                        // not block starts are rejected here.
                        if (((fu & ~1u) - 0x0208883eu) < 0x000000a6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208883C", 0x020888deu, fu);
                        var fv = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, fu);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, fv, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((fu & 1u) << 5), 0xFF);
                }
                return;
            }
        }
    }
}
