/*
 * Runs one guest routine as a block-dispatch loop. It saves r4-r7 and the link register on the
 * emulated stack, reserves a 0x24-byte local frame, and reads three words from the object in r0 at
 * offsets 0x510, 0x514 and 0x518. It then works through the count at r4+0x504 in chunks of at most
 * a per-pass limit kept at [sp]. For each chunk it takes one of three call sequences, chosen by
 * the 0x518 value through a halfword jump table, then calls FUN_02009D68 and advances the words at
 * 0x4fc and 0x500 while lowering the count. It leaves when the count reaches zero, when
 * FUN_02009D68 returns zero, or when bit 0x40 of r4+4 is set, and every exit goes through
 * PopAndReturn. The pending-resume check lets an unwinding call stack re-enter at any listed
 * block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

#nullable disable
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02009E3C(RecompContext ctx) {
            const uint ENTRY = 33594940u; // 0x02009e3c
            Recomp.NoteEntry(ENTRY);
            // Bit 0 (the Thumb marker) is cleared so the address can be compared directly with the
            // masked target that PopAndReturn pops.
            uint returnAddress = (ctx.R14 & 0xFFFFFFFE);
            uint next = ENTRY;
            // Only a pending resume can start the loop anywhere but ENTRY. The addresses are tried
            // in order and the first one taken wins; if none matches, execution starts normally at
            // ENTRY.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02009e62)) next = 0x02009e62;
                else if (Recomp.TakePendingResume(0x02009e6c)) next = 0x02009e6c;
                else if (Recomp.TakePendingResume(0x02009e6e)) next = 0x02009e6e;
                else if (Recomp.TakePendingResume(0x02009e78)) next = 0x02009e78;
                else if (Recomp.TakePendingResume(0x02009e7a)) next = 0x02009e7a;
                else if (Recomp.TakePendingResume(0x02009ea4)) next = 0x02009ea4;
                else if (Recomp.TakePendingResume(0x02009eb0)) next = 0x02009eb0;
                else if (Recomp.TakePendingResume(0x02009ece)) next = 0x02009ece;
                else if (Recomp.TakePendingResume(0x02009ee6)) next = 0x02009ee6;
                else if (Recomp.TakePendingResume(0x02009eee)) next = 0x02009eee;
                else if (Recomp.TakePendingResume(0x02009efc)) next = 0x02009efc;
                else if (Recomp.TakePendingResume(0x02009f08)) next = 0x02009f08;
                else if (Recomp.TakePendingResume(0x02009f10)) next = 0x02009f10;
                else if (Recomp.TakePendingResume(0x02009f14)) next = 0x02009f14;
                else if (Recomp.TakePendingResume(0x02009f1c)) next = 0x02009f1c;
                else if (Recomp.TakePendingResume(0x02009f26)) next = 0x02009f26;
                else if (Recomp.TakePendingResume(0x02009f2c)) next = 0x02009f2c;
                else if (Recomp.TakePendingResume(0x02009f36)) next = 0x02009f36;
                else if (Recomp.TakePendingResume(0x02009f48)) next = 0x02009f48;
                else if (Recomp.TakePendingResume(0x02009f4e)) next = 0x02009f4e;
                else if (Recomp.TakePendingResume(0x02009f5e)) next = 0x02009f5e;
                else if (Recomp.TakePendingResume(0x02009f7e)) next = 0x02009f7e;
            }

            // Pops r4-r7 and the return address; yields an inner block address to continue at, or 0 when done.
            uint PopAndReturn(uint errorAddress) {
                // Reads the five words that ENTRY pushed, in the same order: r4, r5, r6, r7, then
                // the saved link value. Callers must already have released the 0x24-byte local
                // frame so that r13 points at them.
                uint src = ctx.R13;
                ctx.R4 = Read32(src);
                ctx.R5 = Read32(src + 4);
                ctx.R6 = Read32(src + 8);
                ctx.R7 = Read32(src + 12);
                uint ldmPc = Read32(src + 16);
                Scheduler.Cycles -= SequentialSaving(src, 5, false);
                ctx.R13 = (uint)(src + 20);
                Scheduler.Cycles += JumpCycles(ldmPc, (ldmPc & 1) != 0);
                uint target = ldmPc & (~1u);
                // A popped value equal to the caller's return address is the normal return. Any
                // other value is handled as a jump rather than a return.
                if (target != returnAddress) {
                    // These are block addresses inside this method that have a case in the
                    // dispatch switch, so the loop can continue there directly.
                    if (target is 0x02009e6e or 0x02009e78 or 0x02009e7a or 0x02009ea4 or 0x02009eb0
                        or 0x02009ece or 0x02009ee6 or 0x02009efc or 0x02009f1c or 0x02009f26
                        or 0x02009f2c or 0x02009f4e or 0x02009f5e or 0x02009f7e) {
                        return target;
                    }
                    // Unsigned wraparound makes this a range test for 0x02009e3e up to 0x02009f93.
                    // An address in this method that has no case here cannot be dispatched and
                    // raises a jump error. Lower addresses wrap to large values and fail the test.
                    if (target - 0x02009e3eu < 0x156u) {
                        throw Recomp.JumpError("FUN_02009E3C", errorAddress, ldmPc);
                    }
                    // Any address outside this method is handed to the indirect-jump machinery,
                    // and TailJump receives the link register as it stood before that jump. When
                    // both calls come back, control falls through to the CPSR write below.
                    uint savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, ldmPc);
                    Recomp.TailJump(ctx, savedLR, returnAddress);
                }
                // This replaces CPSR bit 5 (the Thumb state bit) with bit 0 of the popped return
                // address. The returned 0 tells the dispatch loop to leave the method.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ldmPc & 1u) << 5), 255);
                return 0;
            }

            // Each case handles one guest block, sets next and breaks out of the switch, and the
            // loop then re-dispatches. The method is left only through a return.
            while (true) {
                switch (next) {
                    case ENTRY: {
                        // Charges the instruction fetches for the whole ENTRY block up front,
                        // split by the address ranges it covers, before any of the block's work
                        // runs.
                        Scheduler.Cycles += FetchCycles(0x02009e20, 2, true) + FetchCycles(0x2009e40, 16, true) + FetchCycles(0x2009e60, 1, true);
                        Recomp.NoteBlock(ctx, ENTRY);
                        // Pending scheduler events are serviced only here and at the loop head
                        // 0x02009ea4, so a long loop still reaches HandleEvents once per pass.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, ENTRY);
                        }
                        // Stores r4-r7 and the link register from low to high address, which is
                        // the layout PopAndReturn reads back. The burst of five sequential stores
                        // is credited through SequentialSaving.
                        ulong sp = ctx.R13;
                        uint _sp0 = (uint)(sp - 0x14);
                        Write32(_sp0, ctx.R4);
                        Write32(_sp0 + 4, ctx.R5);
                        Write32(_sp0 + 8, ctx.R6);
                        Write32(_sp0 + 12, ctx.R7);
                        Write32(_sp0 + 16, ctx.R14);
                        Scheduler.Cycles -= SequentialSaving(_sp0, 5, true);
                        ctx.R13 = (uint)(sp - 0x14);
                        // Reserves a 0x24-byte local frame below the saved registers. Slots [sp],
                        // [sp+4] and [sp+8] hold values read here, and [sp+0xc] through [sp+0x20]
                        // later hold field offsets. Both exit paths add 0x24 back before popping.
                        ctx.R13 = (uint)(ctx.R13 - 0x24);
                        ctx.R1 = 0x51;
                        // r4 keeps the incoming object pointer for the whole routine; every later
                        // field access is relative to it.
                        ctx.R4 = ctx.R0;
                        // 0x51 << 4 gives 0x510, which is the base offset of the three fields read
                        // next.
                        ctx.R1 = (uint)((ctx.R1 & 0xffffffff) << (int)((0x4 & 0xffffffff) % 32));
                        // The word at r4+0x510 is kept at [sp+8]. It selects the limit below and
                        // is passed again as r1 to FUN_02009D68 on every pass.
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R1);
                        Write32(ctx.R13 + 0x8, (uint)ctx.R0);
                        ctx.R0 = ctx.R1;
                        ctx.R0 = (uint)((ctx.R0 + 0x8) & 0xffffffff);
                        // The word at r4+0x518 stays in r6 for the whole loop and selects the
                        // jump-table case and the extra steps after FUN_02009D68.
                        ctx.R6 = (uint)Word(ctx.R4 + ctx.R0);
                        // 0x510 + 4 = 0x514, so [sp+4] receives the word at r4+0x514, which is
                        // later passed as r2 to FUN_02009D68.
                        uint resN = ctx.R1;
                        uint srcN = 0x4;
                        uint resN2 = ((resN + srcN) & 0xffffffff);
                        ctx.V = ((int)((resN ^ resN2) & (srcN ^ resN2)) < 0);
                        ctx.R0 = resN2;
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R0);
                        Write32(ctx.R13 + 0x4, (uint)ctx.R0);
                        ctx.R0 = 0x1;
                        // 1 << 8 = 0x100 is the default per-pass limit stored at [sp]. The carry
                        // is bit 24 of the source, the last bit shifted out, which is 0 for a
                        // source of 1.
                        uint resN3 = (uint)((ctx.R0 & 0xffffffff) << (int)(0x8 % 32));
                        ctx.N = ((int)resN3 < 0);
                        ctx.Z = resN3 == 0;
                        ctx.C = ((ctx.R0 & 0x1000000) != 0);
                        ctx.R0 = resN3;
                        Write32(ctx.R13, (uint)ctx.R0);
                        // The constant is the value of the literal word at 0x2009f84; only its
                        // load cycles are charged here. It is passed in r0 to FUN_02000B64.
                        Scheduler.Cycles += ReadWordCycles(0x2009f84);
                        ctx.R0 = 0x2000bac;
                        Scheduler.Cycles += JumpCycles(0x2000b64, false);
                        // The link value carries bit 0 set, marking a Thumb return to 0x02009e62,
                        // the block where the call's continuation lives.
                        ctx.R14 = 0x2009e63;
                        Recomp.PushActiveCall(0x02009e62);
                        Funcs.FUN_02000B64(ctx);
                        Recomp.PopActiveCall();
                        // If the callee started an unwind that does not resume at this call's
                        // return block, this method returns at once and leaves its frame on the
                        // emulated stack.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009e62)) return;
                        next = 0x02009e62;
                        break;
                    }
                    case 0x02009e62: {
                        Scheduler.Cycles += FetchCycles(0x2009e60, 3, true);
                        // Selects the limit from the 0x510 value. A value of 0xb takes the result
                        // of FUN_0200A2E4, a value of 15 takes a word read through a global
                        // pointer, and any other value keeps the default 0x100.
                        ctx.R0 = (uint)Word(ctx.R13 + 0x8);
                        uint resN = ctx.R0;
                        uint srcN = 0xb;
                        uint res = ((resN - srcN) & 0xffffffff);
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = (resN >= srcN);
                        ctx.V = ((int)((resN ^ srcN) & (resN ^ res)) < 0);
                        if (!ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009e6e, true);
                            next = 0x02009e6e;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009e60, 2, true);
                        Scheduler.Cycles += JumpCycles(0x200a2e4, true);
                        ctx.R14 = 0x2009e6d;
                        Recomp.PushActiveCall(0x02009e6c);
                        Funcs.FUN_0200A2E4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009e6c)) return;
                        next = 0x02009e6c;
                        break;
                    }
                    // The value FUN_0200A2E4 left in r0 goes to 0x02009e78, which overwrites the
                    // default limit at [sp].
                    case 0x02009e6c: {
                        Scheduler.Cycles += FetchCycles(0x2009e60, 1, true);
                        Scheduler.Cycles += JumpCycles(0x2009e78, true);
                        next = 0x02009e78;
                        break;
                    }
                    case 0x02009e6e: {
                        Scheduler.Cycles += FetchCycles(0x2009e60, 2, true);
                        // r0 still holds the 0x510 value here. Only Z is computed because only the
                        // equality test uses it.
                        uint resN = (ctx.R0 - 15);
                        ctx.Z = resN == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009e7a, true);
                            next = 0x02009e7a;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009e60, 3, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f88);
                        // Two loads: first the pointer stored at 0x2115da0, then the word at
                        // offset 0x20 of what it points to, which becomes the new limit.
                        ctx.R0 = 0x2115da0;
                        ctx.R0 = (uint)Word(ctx.R0);
                        ctx.R0 = (uint)Word(ctx.R0 + 0x20);
                        next = 0x02009e78;
                        break;
                    }
                    case 0x02009e78: {
                        Scheduler.Cycles += FetchCycles(0x2009e60, 1, true);
                        Write32(ctx.R13, (uint)ctx.R0);
                        next = 0x02009e7a;
                        break;
                    }
                    case 0x02009e7a: {
                        // Fills frame slots with field offsets that later blocks reload.
                        // [sp+0x10], [sp+0x18], [sp+0x1c] and [sp+0x20] end up as 0x500, while
                        // [sp+0xc] and [sp+0x14] end up as 0x504.
                        Scheduler.Cycles += FetchCycles(0x2009e60, 3, true) + FetchCycles(0x2009e80, 16, true) + FetchCycles(0x2009ea0, 2, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        Scheduler.Cycles += ReadWordCycles(0x2009f90);
                        // r7 holds 0x21162e0 for the rest of the routine. It is passed as a
                        // pointer argument to FUN_02003B80, FUN_02003BB8 and FUN_01FF9A60, and is
                        // stored into the object's 0xc or 0x10 field.
                        ctx.R7 = 0x21162e0;
                        ctx.R0 = (uint)((ctx.R0 + 0x4) & 0xffffffff);
                        Write32(ctx.R13 + 0x10, (uint)ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        // The first store of 0x4fc is overwritten on the next line, so only 0x504
                        // remains at [sp+0xc].
                        Write32(ctx.R13 + 0xc, (uint)ctx.R0);
                        ctx.R0 = (uint)((ctx.R0 + 0x8) & 0xffffffff);
                        Write32(ctx.R13 + 0xc, (uint)ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        ctx.R0 = (uint)((ctx.R0 + 0x4) & 0xffffffff);
                        Write32(ctx.R13 + 0x1c, (uint)ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        ctx.R0 = (uint)((ctx.R0 + 0x4) & 0xffffffff);
                        Write32(ctx.R13 + 0x18, (uint)ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        ctx.R0 = (uint)((ctx.R0 + 0x4) & 0xffffffff);
                        Write32(ctx.R13 + 0x20, (uint)ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        Write32(ctx.R13 + 0x14, (uint)ctx.R0);
                        ctx.R0 = (uint)((ctx.R0 + 0x8) & 0xffffffff);
                        Write32(ctx.R13 + 0x14, (uint)ctx.R0);
                        next = 0x02009ea4;
                        break;
                    }
                    case 0x02009ea4: {
                        Scheduler.Cycles += FetchCycles(0x2009ea0, 5, true);
                        Recomp.NoteBlock(ctx, 0x02009ea4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02009ea4);
                        }
                        // Loop head. r5 becomes min(count at r4+0x504, limit at [sp]) by an
                        // unsigned compare. For example, a count of 0x250 with limit 0x100 gives
                        // r5 = 0x100; a count of 0x50 gives r5 = 0x50.
                        ctx.R0 = (uint)Word(ctx.R13 + 0x14);
                        ctx.R5 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R0 = (uint)Word(ctx.R13);
                        uint res = ctx.R0;
                        uint srcN = ctx.R5;
                        uint res2 = ((res - srcN) & 0xffffffff);
                        ctx.C = (res >= srcN);
                        ctx.V = ((int)((res ^ srcN) & (res ^ res2)) < 0);
                        // Carry set means limit >= count, so r5 keeps the count. Otherwise the
                        // else branch copies the limit into r5 with an add of zero that also
                        // updates the flags.
                        if (ctx.C) {
                            Scheduler.Cycles += JumpCycles(0x2009eb0, true);
                        } else {
                            Scheduler.Cycles += FetchCycles(0x2009ea0, 1, true);
                            uint resN2 = ctx.R0;
                            uint srcN2 = 0x0;
                            uint resN3 = ((resN2 + srcN2) & 0xffffffff);
                            ctx.C = (resN3 < resN2);
                            ctx.V = ((int)((resN2 ^ resN3) & (srcN2 ^ resN3)) < 0);
                            ctx.R5 = resN3;
                        }
                        next = 0x02009eb0;
                        break;
                    }
                    case 0x02009eb0: {
                        Scheduler.Cycles += FetchCycles(0x2009ea0, 6, true);
                        // The chunk size is written to offset 0x14 of the structure pointed to by
                        // the object's first word, before each pass.
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0x14, (uint)ctx.R5);
                        ctx.R1 = (uint)Word(ctx.R4 + 0x4);
                        ctx.R0 = 0x40;
                        uint res = (ctx.R0 & ctx.R1);
                        ctx.Z = res == 0;
                        // If bit 0x40 of r4+4 is clear, the pass continues at 0x02009ece. If it is
                        // set, the bit is cleared, 7 is written to the first word of the
                        // pointed-to structure, and the routine returns without advancing any
                        // counters.
                        if (ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009ece, true);
                            next = 0x02009ece;
                            break;
                        }
                        Scheduler.Cycles += 1 + FetchCycles(0x2009ea0, 2, true) + FetchCycles(0x2009ec0, 7, true);
                        ctx.R1 = (uint)Word(ctx.R4 + 0x4);
                        ctx.R0 = 0x40;
                        ctx.R1 = (uint)(ctx.R1 & (~ctx.R0));
                        Write32(ctx.R4 + 0x4, (uint)ctx.R1);
                        ctx.R0 = (uint)Word(ctx.R4);
                        uint movRes = 0x7;
                        ctx.N = ((int)movRes < 0);
                        ctx.Z = movRes == 0;
                        ctx.R1 = movRes;
                        Write32(ctx.R0, (uint)ctx.R1);
                        // Releases the local frame first, so PopAndReturn finds the saved
                        // registers at r13.
                        ctx.R13 = (uint)((ctx.R13 + 0x24) & 0xffffffff);
                        next = PopAndReturn(0x02009ecc);
                        if (next == 0) return;
                        break;
                    }
                    case 0x02009ece: {
                        Scheduler.Cycles += FetchCycles(0x2009ec0, 2, true);
                        // Carry set with Z clear means r6 > 3 unsigned, so that case skips the
                        // jump table and goes straight to FUN_02009D68 at 0x02009f2c.
                        uint resN = ctx.R6;
                        uint srcN = 3;
                        uint res = resN - srcN;
                        ctx.Z = res == 0;
                        ctx.C = resN >= srcN;
                        if (ctx.C && !ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009f2c, true);
                            next = 0x02009f2c;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009ec0, 6, true);
                        // For r6 in 0..3, the halfword at 0x2009ede + 2*r6 is sign-extended
                        // through the shift pair and added to 0x2009ee0. For example, r6 = 2 reads
                        // the halfword at 0x2009ee2.
                        ctx.R0 = ctx.R6 + ctx.R6;
                        ctx.R0 = ctx.R0 + 0x2009ed8;
                        ctx.R0 = (uint)Halfword(ctx.R0 + 6);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        uint tableTarget = 0x2009ee0 + ctx.R0;
                        Scheduler.Cycles += JumpCycles(tableTarget, true);
                        next = tableTarget & (~1u);
                        // The only targets accepted are the three table cases; any other computed
                        // address raises a switch error instead of dispatching.
                        if (next != 0x02009ee6 && next != 0x02009efc && next != 0x02009f1c) {
                            throw Recomp.SwitchError("FUN_02009E3C", 0x02009edc, tableTarget);
                        }
                        break;
                    }
                    case 0x02009ee6: {
                        Scheduler.Cycles += FetchCycles(0x2009ee0, 4, true);
                        // This case calls FUN_02003B80 with r7 and the chunk size. It then stores
                        // the 0x4fc field into offset 0xc of the pointed-to structure, and r7 into
                        // offset 0x10.
                        ctx.R0 = ctx.R7;
                        uint resN = ctx.R5;
                        uint srcN = 0x0;
                        uint res = resN + srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = res < resN;
                        ctx.V = ((int)((resN ^ res) & (srcN ^ res)) < 0);
                        ctx.R1 = res;
                        Scheduler.Cycles += JumpCycles(0x2003b80, false);
                        ctx.R14 = 0x2009eef;
                        Recomp.PushActiveCall(0x02009eee);
                        Funcs.FUN_02003B80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009eee)) return;
                        next = 0x02009eee;
                        break;
                    }
                    case 0x02009eee: {
                        Scheduler.Cycles += FetchCycles(0x2009ee0, 7, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        ctx.R1 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0xc, ctx.R1);
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0x10, ctx.R7);
                        Scheduler.Cycles += JumpCycles(0x2009f2c, true);
                        next = 0x02009f2c;
                        break;
                    }
                    case 0x02009efc: {
                        Scheduler.Cycles += FetchCycles(0x2009ee0, 2, true) + FetchCycles(0x2009f00, 4, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        // This case calls FUN_01FF9A60 with the 0x4fc field, r7 and the chunk
                        // size, then FUN_02003BB8 and FUN_02003BDC. It then stores r7 into offset
                        // 0xc, and the 0x500 field into offset 0x10 through 0x02009f26.
                        ctx.R0 = 0x4fc;
                        ctx.R1 = ctx.R7;
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R0);
                        uint resN = ctx.R5;
                        uint srcN = 0x0;
                        uint res = resN + srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = res < resN;
                        ctx.V = ((int)((resN ^ res) & (srcN ^ res)) < 0);
                        ctx.R2 = res;
                        // This call is charged a flat 2 cycles instead of a JumpCycles lookup, and
                        // the same holds at the other FUN_01FF9A60 call.
                        Scheduler.Cycles += 2;
                        ctx.R14 = 0x2009f09;
                        Recomp.PushActiveCall(0x02009f08);
                        Funcs.FUN_01FF9A60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f08)) return;
                        next = 0x02009f08;
                        break;
                    }
                    case 0x02009f08: {
                        Scheduler.Cycles += FetchCycles(0x2009f00, 4, true);
                        ctx.R0 = ctx.R7;
                        uint resN = ctx.R5;
                        uint srcN = 0x0;
                        uint res = resN + srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = res < resN;
                        ctx.V = ((int)((resN ^ res) & (srcN ^ res)) < 0);
                        ctx.R1 = res;
                        Scheduler.Cycles += JumpCycles(0x2003bb8, false);
                        ctx.R14 = 0x2009f11;
                        Recomp.PushActiveCall(0x02009f10);
                        Funcs.FUN_02003BB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f10)) return;
                        next = 0x02009f10;
                        break;
                    }
                    case 0x02009f10: {
                        // No argument registers are set here, so FUN_02003BDC receives whatever
                        // FUN_02003BB8 left in r0 and r1.
                        Scheduler.Cycles += FetchCycles(0x2009f00, 2, true);
                        Scheduler.Cycles += JumpCycles(0x2003bdc, false);
                        ctx.R14 = 0x2009f15;
                        Recomp.PushActiveCall(0x02009f14);
                        Funcs.FUN_02003BDC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f14)) return;
                        next = 0x02009f14;
                        break;
                    }
                    case 0x02009f14: {
                        Scheduler.Cycles += FetchCycles(0x2009f00, 4, true);
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0xc, ctx.R7);
                        // Loads the offset 0x500 from [sp+0x18], which 0x02009f26 adds to r4 to
                        // read the field copied into offset 0x10.
                        ctx.R0 = (uint)Word(ctx.R13 + 0x18);
                        Scheduler.Cycles += JumpCycles(0x2009f26, true);
                        next = 0x02009f26;
                        break;
                    }
                    case 0x02009f1c: {
                        Scheduler.Cycles += FetchCycles(0x2009f00, 2, true) + FetchCycles(0x2009f20, 3, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        // This case stores the 0x4fc field into offset 0xc, then loads 0x500 from
                        // [sp+0x1c] so 0x02009f26 copies the 0x500 field into offset 0x10.
                        ctx.R1 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0xc, ctx.R1);
                        ctx.R0 = (uint)Word(ctx.R13 + 0x1c);
                        next = 0x02009f26;
                        break;
                    }
                    case 0x02009f26: {
                        Scheduler.Cycles += FetchCycles(0x2009f20, 3, true);
                        // r0 must hold an offset on entry: 0x500 from either predecessor. The
                        // field at r4+0x500 is copied into offset 0x10 of the pointed-to
                        // structure.
                        ctx.R1 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R0 = (uint)Word(ctx.R4);
                        Write32(ctx.R0 + 0x10, ctx.R1);
                        next = 0x02009f2c;
                        break;
                    }
                    case 0x02009f2c: {
                        Scheduler.Cycles += FetchCycles(0x2009f20, 5, true);
                        // Every pass reaches this block, whether from a table case or because r6 >
                        // 3. FUN_02009D68 receives the object with the 0x510 and 0x514 values that
                        // ENTRY saved in the frame.
                        ctx.R1 = (uint)Word(ctx.R13 + 0x8);
                        ctx.R2 = (uint)Word(ctx.R13 + 0x4);
                        uint resN = ctx.R4;
                        uint srcN = 0x0;
                        uint res = resN + srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = res < resN;
                        ctx.V = ((int)((resN ^ res) & (srcN ^ res)) < 0);
                        ctx.R0 = res;
                        Scheduler.Cycles += JumpCycles(0x2009d68, true);
                        ctx.R14 = 0x2009f37;
                        Recomp.PushActiveCall(0x02009f36);
                        Funcs.FUN_02009D68(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f36)) return;
                        next = 0x02009f36;
                        break;
                    }
                    case 0x02009f36: {
                        Scheduler.Cycles += FetchCycles(0x2009f20, 2, true);
                        uint resN = ctx.R0;
                        uint srcN = 0x0;
                        uint res = resN - srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = resN >= srcN;
                        ctx.V = ((int)((resN ^ srcN) & (resN ^ res)) < 0);
                        // A zero result from FUN_02009D68 ends the loop through 0x02009f7e and
                        // skips the counter update for this pass.
                        if (ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009f7e, true);
                            next = 0x02009f7e;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009f20, 2, true);
                        // Only r6 == 2 makes a second FUN_02009D68 call, with r1 = 9 and r2 = 1,
                        // and a zero result from it also ends the loop.
                        uint cmpRes = ctx.R6 - 2;
                        ctx.Z = cmpRes == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009f4e, true);
                            next = 0x02009f4e;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009f20, 1, true) + FetchCycles(0x2009f40, 4, true);
                        uint addN = ctx.R4;
                        uint addSrc = 0x0;
                        uint addRes = addN + addSrc;
                        ctx.C = addRes < addN;
                        ctx.V = ((int)((addN ^ addRes) & (addSrc ^ addRes)) < 0);
                        ctx.R0 = addRes;
                        ctx.R1 = 0x9;
                        uint movRes = 0x1;
                        ctx.N = ((int)movRes < 0);
                        ctx.Z = movRes == 0;
                        ctx.R2 = movRes;
                        Scheduler.Cycles += JumpCycles(0x2009d68, true);
                        ctx.R14 = 0x2009f49;
                        Recomp.PushActiveCall(0x02009f48);
                        Funcs.FUN_02009D68(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f48)) return;
                        next = 0x02009f48;
                        break;
                    }
                    case 0x02009f48: {
                        Scheduler.Cycles += FetchCycles(0x2009f40, 2, true);
                        uint resN = ctx.R0;
                        uint srcN = 0x0;
                        uint res = resN - srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = resN >= srcN;
                        ctx.V = ((int)((resN ^ srcN) & (resN ^ res)) < 0);
                        if (ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009f7e, true);
                            next = 0x02009f7e;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x2009f40, 1, true);
                        Scheduler.Cycles += JumpCycles(0x2009f5e, true);
                        next = 0x02009f5e;
                        break;
                    }
                    case 0x02009f4e: {
                        Scheduler.Cycles += FetchCycles(0x2009f40, 2, true);
                        // Only r6 == 0 calls FUN_01FF9A60 at this point, with r7, the 0x500 field
                        // and the chunk size; any other r6 goes straight to the counter update.
                        uint cmpRes = ctx.R6;
                        ctx.Z = cmpRes == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009f5e, true);
                        } else {
                            Scheduler.Cycles += FetchCycles(0x2009f40, 6, true);
                            ctx.R1 = (uint)Word(ctx.R13 + 0x20);
                            ctx.R0 = ctx.R7;
                            ctx.R1 = (uint)Word(ctx.R4 + ctx.R1);
                            uint resN = ctx.R5;
                            uint srcN = 0x0;
                            uint res = resN + srcN;
                            ctx.N = ((int)res < 0);
                            ctx.Z = res == 0;
                            ctx.C = res < resN;
                            ctx.V = ((int)((resN ^ res) & (srcN ^ res)) < 0);
                            ctx.R2 = res;
                            Scheduler.Cycles += 2;
                            ctx.R14 = 0x2009f5f;
                            Recomp.PushActiveCall(0x02009f5e);
                            Funcs.FUN_01FF9A60(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009f5e)) return;
                        }
                        next = 0x02009f5e;
                        break;
                    }
                    case 0x02009f5e: {
                        Scheduler.Cycles += FetchCycles(0x2009f40, 1, true) + FetchCycles(0x2009f60, 15, true);
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        // Advances the fields at 0x4fc and 0x500 by the chunk size and lowers the
                        // count at 0x504 by it. Continuing the 0x250 example, the count goes 0x250
                        // to 0x150 to 0x50 to 0, taking three passes.
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R1 = ctx.R0 + ctx.R5;
                        Scheduler.Cycles += ReadWordCycles(0x2009f8c);
                        ctx.R0 = 0x4fc;
                        Write32(ctx.R4 + ctx.R0, ctx.R1);
                        ctx.R0 = (uint)Word(ctx.R13 + 0x10);
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R0);
                        ctx.R1 = ctx.R0 + ctx.R5;
                        ctx.R0 = (uint)Word(ctx.R13 + 0x10);
                        Write32(ctx.R4 + ctx.R0, ctx.R1);
                        ctx.R0 = (uint)Word(ctx.R13 + 0xc);
                        ctx.R0 = (uint)Word(ctx.R4 + ctx.R0);
                        uint resN = ctx.R0;
                        uint srcN = ctx.R5;
                        uint res = resN - srcN;
                        ctx.N = ((int)res < 0);
                        ctx.Z = res == 0;
                        ctx.C = resN >= srcN;
                        ctx.V = ((int)((resN ^ srcN) & (resN ^ res)) < 0);
                        ctx.R1 = res;
                        ctx.R0 = (uint)Word(ctx.R13 + 0xc);
                        Write32(ctx.R4 + ctx.R0, ctx.R1);
                        // Z still comes from the subtraction, since the store after it leaves the
                        // flags alone. A non-zero remaining count loops back to 0x02009ea4. A
                        // count that was already zero gives a zero-sized chunk and ends after one
                        // pass.
                        if (!ctx.Z) {
                            Scheduler.Cycles += JumpCycles(0x2009ea4, true);
                            next = 0x02009ea4;
                            break;
                        }
                        next = 0x02009f7e;
                        break;
                    }
                    case 0x02009f7e: {
                        Scheduler.Cycles += 1 + FetchCycles(0x2009f60, 1, true) + FetchCycles(0x2009f80, 1, true);
                        // Normal exit: releases the 0x24-byte frame, then PopAndReturn restores
                        // r4-r7 and returns through the saved link value.
                        ctx.R13 = (uint)((ctx.R13 + 0x24) & 0xffffffff);
                        next = PopAndReturn(0x02009f80);
                        if (next == 0) return;
                        break;
                    }
                }
            }
        }
    }
}
