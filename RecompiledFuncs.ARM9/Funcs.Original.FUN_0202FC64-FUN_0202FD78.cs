/*
 * Four routines act on guest ARM/Thumb state held in a shared RecompContext. Each charges its
 * fetch, load and jump costs to Scheduler.Cycles and services due events before doing any work.
 * Each pushes the registers it uses, plus R14, to the emulated stack at R13 and works on an object
 * whose address arrives in R0. At the end it pops them back, and the popped address decides
 * whether control returns normally, continues inside the routine or leaves through an indirect
 * jump. FUN_0202FC64 and FUN_0202FCB4 call other routines and check for a pending resume on entry,
 * so they can be re-entered just after any call. FUN_0202FD1C and FUN_0202FD78 make no calls and
 * reset fields of the object in identical steps.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_0202FC64 @ 0x0202FC64..0x0202FCB2
            public static void FUN_0202FC64(RecompContext ctx)
            {
                // The entry address given to NoteEntry matches the header address. saveCondition
                // keeps the caller's return address with bit 0 cleared, so the pop at the end can
                // tell a normal return from any other target.
                Recomp.NoteEntry(33750116u);
                var saveCondition = (ctx.R14 & 0xFFFFFFFE);
                // While a resume is pending, execution skips to the point just after whichever
                // call matches. Each resume address is that call's R14 value with bit 0 cleared,
                // e.g. 33750147 becomes 33750146.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33750146u))
                    {
                        goto L_0202FC92;
                    }

                    if (Recomp.TakePendingResume(33750192u))
                    {
                        goto L_0202FCB0;
                    }

                }
                // Fetch cycles for the instructions up to the first call are charged before
                // NoteBlock. If the total has reached Scheduler.NextEvent, HandleEvents runs
                // before any register or memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(33750112u, 14, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750144u, 1, true);
                Recomp.NoteBlock(ctx, 33750116u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33750116u);
                // Pushes R4 and R14 as a two-word block below the stack pointer, R4 at the lower
                // address, then lowers R13 by 8 to match. The pop at the end reads the block back
                // in the same order.
                uint addrBlk1 = ((uint)ctx.R13 - 8u);
                Memory.Write32(addrBlk1, ctx.R4);
                Memory.Write32((addrBlk1 + 4u), ctx.R14);
                // saving 2 register(s)
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk1, 2, true);
                ctx.R13 = ((uint)ctx.R13 - 8u);

                // R4 keeps the object address for the rest of the routine, because R0 is
                // overwritten by arguments and call results.
                ctx.R4 = ctx.R0;
                // Stores R1 into the object's word at +148, then increments the 32-bit word R1
                // points at, e.g. 5 becomes 6 and 0xFFFFFFFF wraps to 0.
                ctx.R0 = (ctx.R0 + 148u);
                Memory.Write32((uint)ctx.R0, ctx.R1);
                ctx.R0 = Loads.Word((uint)ctx.R1);
                ctx.R0 = (ctx.R0 + 1u);
                Memory.Write32((uint)ctx.R1, ctx.R0);

                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;

                ctx.R0 = (ctx.R0 + 148u);

                {
                    // This add sets N, Z, C and V by the ARM rule: C on an unsigned carry out, V
                    // when both operands share a sign that the result lacks.
                    uint __src1 = (uint)ctx.R1;
                    uint __imm1 = 152u;
                    uint __res1 = __src1 + __imm1;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = __res1 < __src1;
                    ctx.V = ((int)((__src1 ^ __res1) & (__imm1 ^ __res1)) < 0);
                    ctx.R1 = __res1;
                }
                // Calls FUN_0202F728 with R0 = the word at obj+148 (the pointer just stored) and
                // R1 = the word at obj+152.
                ctx.R0 = Loads.Word((uint)ctx.R0);
                ctx.R1 = Loads.Word((uint)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33748776u, true);
                // R14 gets the resume address plus one, with bit 0 set to mark a Thumb return.
                // PushActiveCall and PopActiveCall bracket the call with that same address.
                ctx.R14 = 33750147u;
                Recomp.PushActiveCall(33750146u);
                ARM9.Funcs.FUN_0202F728(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding and no resume is possible here, the routine returns
                // at once and skips the pop below, so R13 stays 8 bytes lower.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33750146u)) return;
            L_0202FC92:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750144u, 15, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750176u, 8, true);
                // The callee's result in R0 is stored at obj+160 here and again at obj+168.
                ctx.R1 = ctx.R4;
                ctx.R1 = (ctx.R1 + 160u);
                Memory.Write32((uint)ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;

                ctx.R1 = (ctx.R1 + 148u);
                // obj+156 becomes word(obj+148) + 48 + word(obj+152) * 16. For example, base
                // 0x1000 and index 3 give 0x1000 + 48 + 48 = 0x1060, and the shift drops the top
                // four bits of the index.
                ctx.R2 = Loads.Word((uint)ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R1 = (ctx.R1 + 152u);
                ctx.R1 = Loads.Word((uint)ctx.R1);

                ctx.R2 = (ctx.R2 + 48u);
                ctx.R1 = (ctx.R1 << 4);
                ctx.R2 = (ctx.R2 + ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R1 = (ctx.R1 + 156u);
                Memory.Write32((uint)ctx.R1, ctx.R2);
                ctx.R1 = ctx.R4;
                ctx.R1 = (ctx.R1 + 168u);
                Memory.Write32((uint)ctx.R1, ctx.R0);
                // Calls FUN_0202FFB0 with R0 = obj+24 and R1 = obj. Adding zero leaves C and V
                // clear, and sets Z only when obj is 0.
                ctx.R0 = ctx.R4;
                ctx.R0 = (ctx.R0 + 24u);

                {
                    uint __src1 = (uint)ctx.R4;
                    uint __imm1 = 0u;
                    uint __res1 = __src1 + __imm1;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = __res1 < __src1;
                    ctx.V = ((int)((__src1 ^ __res1) & (__imm1 ^ __res1)) < 0);
                    ctx.R1 = __res1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33750960u, true);
                ctx.R14 = 33750193u;
                Recomp.PushActiveCall(33750192u);
                ARM9.Funcs.FUN_0202FFB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33750192u)) return;
            L_0202FCB0:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33750176u, 1, true);

                // Pops R4 and the return address from the block pushed at entry, then raises R13
                // by 8.
                var retAddress = ctx.R13;
                var addrBlk2 = retAddress;
                // popping 2 register(s)
                ctx.R4 = Memory.Read32(addrBlk2);
                uint pc = Memory.Read32((addrBlk2 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk2, 2, false);
                ctx.R13 = ((uint)ctx.R13 + 8u);
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // A popped address equal to the entry R14, ignoring bit 0, is an ordinary return.
                // The CPSR Thumb bit is then set from bit 0 of pc.
                if ((pc & ~1u) == saveCondition)
                {
                    // CPSR bit 5 is replaced by bit 0 of the return address; mask 255 is passed
                    // through unchanged.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 255);
                    goto returnLabel;
                }
                else if ((pc & ~1u) - 33750118u < 76u)
                    throw Recomp.JumpError("FUN_0202FC64", 33750192u, pc);
                // Other targets from 33750118 up to 33750193 throw JumpError just above; the
                // unsigned subtraction wraps lower addresses to large values, so they fail that
                // test too. Every remaining target goes through IndirectJump and then TailJump
                // with the R14 saved beforehand.
                var saveCondIndirect = ctx.R14;
                Recomp.IndirectJump(ctx, pc );
                Recomp.TailJump(ctx, saveCondIndirect, saveCondition);
                // After the indirect path comes back, the CPSR Thumb bit is set from the popped
                // pc.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 255);

            returnLabel: return;
            }

            // FUN_0202FCB4 @ 0x0202FCB4..0x0202FD1A
            public static void FUN_0202FCB4(RecompContext ctx)
            {
                // There are six resume points. Three are call return addresses; the other three
                // are loop labels, which also appear in the exit dispatch.
                Recomp.NoteEntry(33750196u);
                var saveCondition = (ctx.R14 & 0xFFFFFFFE);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33750216u))
                    {
                        goto L_0202FCC8;
                    }

                    if (Recomp.TakePendingResume(33750234u))
                    {
                        goto L_0202FCDA;
                    }

                    if (Recomp.TakePendingResume(33750248u))
                    {
                        goto L_0202FCE8;
                    }

                    if (Recomp.TakePendingResume(33750256u))
                    {
                        goto L_0202FCF0;
                    }

                    if (Recomp.TakePendingResume(33750268u))
                    {
                        goto L_0202FCFC;
                    }

                    if (Recomp.TakePendingResume(33750288u))
                    {
                        goto L_0202FD10;
                    }

                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33750176u, 6, true);
                Recomp.NoteBlock(ctx, 33750196u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33750196u);
                // Pushes R4, R5, R6 and R14 as a 16-byte block, lowest address first, then lowers
                // R13 by 16.
                uint addrBlk1 = ((uint)ctx.R13 - 16u);
                Memory.Write32(addrBlk1, ctx.R4);
                Memory.Write32((addrBlk1 + 4u), ctx.R5);
                Memory.Write32((addrBlk1 + 8u), ctx.R6);
                Memory.Write32((addrBlk1 + 12u), ctx.R14);
                // saving 4 register(s)
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk1, 4, true);
                ctx.R13 = ((uint)ctx.R13 - 16u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33750292u);
                // R5 = 414 serves as an offset. The halfword from R1 goes to obj+414, and later
                // 414 - 6 = 408 addresses the word that holds the table pointer.
                ctx.R5 = 414u;
                ctx.R4 = ctx.R0;
                Memory.Write16((uint)(ctx.R4 + ctx.R5), (ushort)ctx.R1);
                {
                    // Only R1 == 1 continues. Any other value, 0 included, branches straight to
                    // the exit after the halfword store, so no table is built.
                    uint __src1 = (uint)ctx.R1;
                    uint __imm1 = 1u;
                    uint __res1 = __src1 - __imm1;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = __src1 >= __imm1;
                    ctx.V = ((int)((__src1 ^ __imm1) & (__src1 ^ __res1)) < 0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33750288u, true);
                    goto L_0202FD10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33750208u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33750296u);
                // Calls FUN_0201C338 with R0 = obj+164 and R1 = 33749369. R0 still holds obj here
                // because R4 was only copied from it.
                ctx.R1 = 33749369u;
                {
                    uint __src1 = (uint)ctx.R0;
                    uint __imm1 = 164u;
                    uint __res1 = __src1 + __imm1;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = __res1 < __src1;
                    ctx.V = ((int)((__src1 ^ __res1) & (__imm1 ^ __res1)) < 0);
                    ctx.R0 = __res1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33669944u, true);
                ctx.R14 = 33750217u;
                Recomp.PushActiveCall(33750216u);
                ARM9.Funcs.FUN_0201C338(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33750216u)) return;
            L_0202FCC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750208u, 9, true);
                // Reads two bytes from the record whose address is the word at obj+160, which
                // FUN_0202FC64 writes when given the same object: one at +23 and one at +24.
                ctx.R0 = ctx.R4;
                ctx.R0 = (ctx.R0 + 160u);
                ctx.R0 = Loads.Word((uint)ctx.R0);
                ctx.R1 = Memory.Read8((uint)(ctx.R0 + 23u));
                ctx.R0 = Memory.Read8((uint)(ctx.R0 + 24u));
                {
                    // R0 = (byte at +23 + byte at +24) * 4, e.g. 3 and 2 give 20, and this is
                    // passed to FUN_02026998. Each byte is at most 255, so the result is at most
                    // 2040 and the shift's carry is always clear.
                    uint __src1 = (uint)ctx.R1;
                    uint __src2 = (uint)ctx.R0;
                    uint __dst1 = __src1 + __src2;
                    ctx.V = ((int)((__src1 ^ __dst1) & (__src2 ^ __dst1)) < 0);
                    ctx.R0 = __dst1;
                }
                {
                    uint __src1 = (uint)ctx.R0;
                    uint __res1 = __src1 << 2;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = (__src1 & (1u << 30)) != 0;
                    ctx.R0 = __res1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 33750235u;
                Recomp.PushActiveCall(33750234u);
                ARM9.Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33750234u)) return;
            L_0202FCDA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750208u, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750240u, 4, true);
                // The pointer returned by FUN_02026998 is stored at obj+408.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 - 6u;
                Memory.Write32((uint)(ctx.R4 + ctx.R1), ctx.R0);
                // Loop setup: R1 is the index starting at 0, R3 = 408 re-reads the table pointer
                // and R0 = obj+24. Entry goes through the bound check first, so a zero byte at +23
                // writes nothing.
                ctx.R0 = ctx.R4;
                ctx.R1 = 0u;
                ctx.R0 = (ctx.R0 + 24u);
                ctx.R3 = ctx.R5;

                ctx.R3 = ctx.R3 - 6u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33750268u, true);
                goto L_0202FCFC;

            L_0202FCE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750240u, 3, true);
                Recomp.NoteBlock(ctx, 33750248u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33750248u);
                // The stored entry is obj+24 unless obj itself is 0, in which case 0 is stored.
                ctx.R6 = ctx.R4;
                var NewTemp1 = ctx.R4;
                ctx.Z = NewTemp1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33750256u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33750240u, 1, true);
                    ctx.R6 = ctx.R0;
                }

            L_0202FCF0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750240u, 6, true);
                // Writes the entry at table + index * 4, re-reading the table pointer on each
                // pass, then advances the index. Shifting left 24 and right 24 keeps the index to
                // 8 bits, e.g. index 2 writes at offset 8 and becomes 3. R5 now holds the table
                // pointer, so 414 is lost after the first pass.
                ctx.R2 = ((uint)ctx.R1 << 2);
                ctx.R5 = Loads.Word((uint)(ctx.R4 + ctx.R3));
                ctx.R1 = (ctx.R1 + 1u);
                ctx.R1 = (ctx.R1 << 24);
                Memory.Write32((uint)(ctx.R5 + ctx.R2), ctx.R6);
                ctx.R1 = ((uint)ctx.R1 >> 24);

            L_0202FCFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33750240u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750272u, 4, true);
                // The loop continues while the index is below the byte at +23 of the record, read
                // afresh each pass. Only that many entries are filled, although the size passed
                // covered both bytes.
                ctx.R2 = ctx.R4;
                ctx.R2 = (ctx.R2 + 160u);
                ctx.R2 = Loads.Word((uint)ctx.R2);
                ctx.R2 = Memory.Read8((uint)(ctx.R2 + 23u));

                {
                    uint __src1 = (uint)ctx.R1;
                    uint __src2 = (uint)ctx.R2;
                    ctx.C = __src1 >= __src2;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33750248u, true);
                    goto L_0202FCE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33750272u, 4, true);
                // After the loop, FUN_02030170 gets R0 = obj+24, and R4 is overwritten with that
                // same address.
                ctx.R4 = (ctx.R4 + 24u);

                {
                    uint __src1 = (uint)ctx.R4;
                    uint __imm1 = 0u;
                    uint __res1 = __src1 + __imm1;
                    ctx.N = (int)__res1 < 0;
                    ctx.Z = __res1 == 0;
                    ctx.C = __res1 < __src1;
                    ctx.V = ((int)((__src1 ^ __res1) & (__imm1 ^ __res1)) < 0);
                    ctx.R0 = __res1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33751408u, true);
                ctx.R14 = 33750289u;
                Recomp.PushActiveCall(33750288u);
                ARM9.Funcs.FUN_02030170(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33750288u)) return;
            L_0202FD10:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33750272u, 1, true);

                // Pops R4, R5, R6 and the return address, restoring the caller's values, then
                // raises R13 by 16.
                var retAddress = ctx.R13;
                var addrBlk2 = retAddress;
                // popping 4 register(s)
                ctx.R4 = Memory.Read32(addrBlk2);
                ctx.R5 = Memory.Read32((addrBlk2 + 4u));
                ctx.R6 = Memory.Read32((addrBlk2 + 8u));
                uint pc = Memory.Read32((addrBlk2 + 12u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk2, 4, false);
                ctx.R13 = ((uint)ctx.R13 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // Apart from the normal return, a popped address equal to a loop label or to the
                // last call's return address continues inside this routine. Other targets from
                // 33750198 to 33750299 throw JumpError, and anything else leaves through
                // IndirectJump and TailJump.
                if ((pc & ~1u) == saveCondition)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 255);
                    goto returnLabel;
                }
                else if ((pc & ~1u) == 33750248u)
                    goto L_0202FCE8;
                else if ((pc & ~1u) == 33750256u)
                    goto L_0202FCF0;
                else if ((pc & ~1u) == 33750268u)
                    goto L_0202FCFC;
                else if ((pc & ~1u) == 33750288u)
                    goto L_0202FD10;
                else if ((pc & ~1u) - 33750198u < 102u)
                    throw Recomp.JumpError("FUN_0202FCB4", 33750288u, pc);
                var saveCondIndirect = ctx.R14;
                Recomp.IndirectJump(ctx, pc );
                Recomp.TailJump(ctx, saveCondIndirect, saveCondition);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 255);

            returnLabel: return;
            }

            // FUN_0202FD1C @ 0x0202FD1C..0x0202FD76
            public static void FUN_0202FD1C(RecompContext ctx)
            {
                // This routine makes no calls, so it has no resume checks. It charges the fetch
                // cycles for its whole body up front, then resets fields of the object at R0.
                Recomp.NoteEntry(33750300u);
                var saveCondition = (ctx.R14 & 0xFFFFFFFE);
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33750272u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750304u, 16, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750336u, 16, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750368u, 9, true);
                Recomp.NoteBlock(ctx, 33750300u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33750300u);
                // Pushes R3, R4, R5 and R14, so the scratch registers used below come back
                // unchanged.
                uint addrBlk1 = ((uint)ctx.R13 - 16u);
                Memory.Write32(addrBlk1, ctx.R3);
                Memory.Write32((addrBlk1 + 4u), ctx.R4);
                Memory.Write32((addrBlk1 + 8u), ctx.R5);
                Memory.Write32((addrBlk1 + 12u), ctx.R14);
                // saving 4 register(s)
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk1, 4, true);
                ctx.R13 = ((uint)ctx.R13 - 16u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33750388u);
                // Stores the constant 34582620 into the object's first word.
                ctx.R1 = 34582620u;
                ctx.R3 = Loads.Halfword((uint)(ctx.R0 + 36u));
                Memory.Write32((uint)ctx.R0, ctx.R1);

                // Rewrites the flag halfword at obj+36 step by step, re-reading it after each
                // write: first bit 0 is cleared, then bit 3 is set.
                ctx.R1 = 1u;
                ctx.R3 = ctx.R3 & ~ctx.R1;
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R3);
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 36u));
                ctx.R3 = 8u;
                ctx.R2 = 0u;
                ctx.R1 = (ctx.R1 | ctx.R3);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R5 = Loads.Halfword((uint)(ctx.R0 + 36u));
                // Copies bit 3 into bit 2. Shifting left 28 then right 31 isolates bit 3, and
                // shifting left 31 then right 29 places it at bit 2. Bit 3 was just set, so bit 2
                // ends up set.
                ctx.R4 = 4u;
                Memory.Write32((uint)(ctx.R0 + 4u), ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 & ~ctx.R4;
                ctx.R4 = (ctx.R5 << 28);
                ctx.R4 = ((uint)ctx.R4 >> 31);

                ctx.R4 = ((uint)ctx.R4 << 31);

                ctx.R4 = ((uint)ctx.R4 >> 29);

                ctx.R1 = (ctx.R1 | ctx.R4);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R5 = Loads.Halfword((uint)(ctx.R0 + 36u));
                ctx.R4 = 2u;
                Memory.Write32((uint)(ctx.R0 + 12u), ctx.R2);
                // The same move copies bit 2 into bit 1. Starting from 0x0001 the halfword goes
                // 0x0000, 0x0008, 0x000C, 0x000E, and bits above bit 3 are kept.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 & ~ctx.R4;
                ctx.R4 = (ctx.R5 << 29);
                ctx.R4 = ((uint)ctx.R4 >> 31);
                ctx.R4 = ((uint)ctx.R4 << 31);
                ctx.R4 = ((uint)ctx.R4 >> 30);
                ctx.R1 = (ctx.R1 | ctx.R4);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R1 = 8u;

                {
                    // 8 - 9 gives 0xFFFFFFFF, so the halfword at obj+40 becomes 0xFFFF. Only V is
                    // updated by this subtraction, and it comes out clear.
                    uint __src1 = (uint)ctx.R1;
                    uint __imm1 = 9u;
                    uint __res1 = __src1 - __imm1;
                    ctx.V = ((int)((__src1 ^ __imm1) & (__src1 ^ __res1)) < 0);
                    ctx.R1 = __res1;
                }
                Memory.Write16((uint)(ctx.R0 + 40u), (ushort)ctx.R1);
                // R3 still holds 8, so obj+48 receives 8 << 9 = 4096. C takes bit 23 of R3, which
                // is 0.
                ctx.R1 = (ctx.R3 << 9);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = (ctx.R3 & (1u << (int)(23u & 31u))) != 0;

                // R2 is 0, which clears the words at +8 and +44 and the halfword at +38.
                Memory.Write32((uint)(ctx.R0 + 8u), ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 38u), (ushort)ctx.R2);
                Memory.Write32((uint)(ctx.R0 + 44u), ctx.R2);
                Memory.Write32((uint)(ctx.R0 + 48u), ctx.R1);
                var retAddress = ctx.R13;
                var addrBlk2 = retAddress;
                // popping 4 register(s)
                ctx.R3 = Memory.Read32(addrBlk2);
                ctx.R4 = Memory.Read32((addrBlk2 + 4u));
                ctx.R5 = Memory.Read32((addrBlk2 + 8u));
                uint pc = Memory.Read32((addrBlk2 + 12u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk2, 4, false);
                ctx.R13 = ((uint)ctx.R13 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // Here the Thumb bit comes from R14, which this routine never changes, rather than
                // from the popped pc.
                if ((pc & ~1u) == saveCondition)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                else if ((pc & ~1u) - 33750302u < 90u)
                    throw Recomp.JumpError("FUN_0202FD1C", 33750384u, pc);
                // Targets from 33750302 to 33750391 throw JumpError just above; anything else
                // leaves through IndirectJump and TailJump.
                var saveCondIndirect = ctx.R14;
                Recomp.IndirectJump(ctx, pc );
                Recomp.TailJump(ctx, saveCondIndirect, saveCondition);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // FUN_0202FD78 @ 0x0202FD78..0x0202FDD2
            public static void FUN_0202FD78(RecompContext ctx)
            {
                // Matches FUN_0202FD1C step for step. Only the addresses charged for fetches and
                // literal reads and the JumpError range differ.
                Recomp.NoteEntry(33750392u);
                var saveCondition = (ctx.R14 & 0xFFFFFFFE);
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33750368u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750400u, 16, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750432u, 16, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33750464u, 7, true);
                Recomp.NoteBlock(ctx, 33750392u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33750392u);
                uint addrBlk1 = ((uint)ctx.R13 - 16u);
                Memory.Write32(addrBlk1, ctx.R3);
                Memory.Write32((addrBlk1 + 4u), ctx.R4);
                Memory.Write32((addrBlk1 + 8u), ctx.R5);
                Memory.Write32((addrBlk1 + 12u), ctx.R14);
                // saving 4 register(s)
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk1, 4, true);
                ctx.R13 = ((uint)ctx.R13 - 16u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33750480u);
                // Same reset: the first word is set to 34582620 and the obj+36 flags end with bit
                // 0 clear and bits 1 to 3 set. obj+40 becomes 0xFFFF and obj+48 becomes 4096,
                // while the words at +4, +8, +12 and +44 and the halfword at +38 are zeroed.
                ctx.R1 = 34582620u;
                ctx.R3 = Loads.Halfword((uint)(ctx.R0 + 36u));
                Memory.Write32((uint)ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                ctx.R3 = ctx.R3 & ~ctx.R1;
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R3);
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 36u));
                ctx.R3 = 8u;
                ctx.R2 = 0u;
                ctx.R1 = (ctx.R1 | ctx.R3);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R5 = Loads.Halfword((uint)(ctx.R0 + 36u));
                ctx.R4 = 4u;
                Memory.Write32((uint)(ctx.R0 + 4u), ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 & ~ctx.R4;
                ctx.R4 = (ctx.R5 << 28);
                ctx.R4 = ((uint)ctx.R4 >> 31);

                ctx.R4 = ((uint)ctx.R4 << 31);

                ctx.R4 = ((uint)ctx.R4 >> 29);

                ctx.R1 = (ctx.R1 | ctx.R4);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R5 = Loads.Halfword((uint)(ctx.R0 + 36u));
                ctx.R4 = 2u;
                Memory.Write32((uint)(ctx.R0 + 12u), ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 & ~ctx.R4;
                ctx.R4 = (ctx.R5 << 29);
                ctx.R4 = ((uint)ctx.R4 >> 31);

                ctx.R4 = ((uint)ctx.R4 << 31);

                ctx.R4 = ((uint)ctx.R4 >> 30);

                ctx.R1 = (ctx.R1 | ctx.R4);
                Memory.Write16((uint)(ctx.R0 + 36u), (ushort)ctx.R1);
                ctx.R1 = 8u;

                {
                    uint __src1 = (uint)ctx.R1;
                    uint __imm1 = 9u;
                    uint __res1 = __src1 - __imm1;
                    ctx.V = ((int)((__src1 ^ __imm1) & (__src1 ^ __res1)) < 0);
                    ctx.R1 = __res1;
                }
                Memory.Write16((uint)(ctx.R0 + 40u), (ushort)ctx.R1);
                ctx.R1 = (ctx.R3 << 9);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = (ctx.R3 & (1u << (int)(23u & 31u))) != 0;
                Memory.Write32((uint)(ctx.R0 + 8u), ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 38u), (ushort)ctx.R2);
                Memory.Write32((uint)(ctx.R0 + 44u), ctx.R2);

                Memory.Write32((uint)(ctx.R0 + 48u), ctx.R1);
                var retAddress = ctx.R13;
                var addrBlk2 = retAddress;
                // popping 4 register(s)
                ctx.R3 = Memory.Read32(addrBlk2);
                ctx.R4 = Memory.Read32((addrBlk2 + 4u));
                ctx.R5 = Memory.Read32((addrBlk2 + 8u));
                uint pc = Memory.Read32((addrBlk2 + 12u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrBlk2, 4, false);
                ctx.R13 = ((uint)ctx.R13 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // Return handling follows FUN_0202FD1C. Targets from 33750394 to 33750483 throw
                // JumpError, and the rest take the indirect path.
                if ((pc & ~1u) == saveCondition)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                else if ((pc & ~1u) - 33750394u < 90u)
                    throw Recomp.JumpError("FUN_0202FD78", 33750476u, pc);
                var saveCondIndirect = ctx.R14;
                Recomp.IndirectJump(ctx, pc );
                Recomp.TailJump(ctx, saveCondIndirect, saveCondition);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
