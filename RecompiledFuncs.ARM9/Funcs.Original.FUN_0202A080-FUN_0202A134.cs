/*
 * Four guest routines run against an emulated register context (ctx), keeping their stack in
 * emulated memory and adding estimated costs to Scheduler.Cycles as each block runs. FUN_0202A080
 * takes a table entry chosen by the word at 0x0212C280, walks two arrays of 32-byte records held
 * by that entry, and calls FUN_0202A0E8 on each record, then calls FUN_0202A048. FUN_0202A0E8
 * follows a linked chain that starts at a record, calls FUN_02029AF8 on each link, and then calls
 * FUN_02029FB0. FUN_0202A110 and FUN_0202A134 reach the same table entry and call through a code
 * address stored in an object it points at. Each routine can be re-entered at a call-return point
 * when a resume is pending, and on exit it compares the popped return address with its caller's
 * link register.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry it uses R13 and R14. On exit R4 to R6 and R13 are as they were on entry, and
        /// the Thumb state comes from the popped return address.
        /// </summary>
        public static void FUN_0202A080(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A080);
            // Bit 0 of the link register marks Thumb state, so it is cleared before the value is
            // compared with the popped return address at exit.
            uint retaddr = ctx.R14 & ~1u;
            // When a resume is pending, each label that can be re-entered is offered in turn, and
            // the first one TakePendingResume accepts is jumped to. Otherwise execution starts at
            // the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202A092))
                {
                    goto L_0202A092;
                }

                if (Recomp.TakePendingResume(0x0202A09E))
                {
                    goto L_0202A09E;
                }

                if (Recomp.TakePendingResume(0x0202A0A0))
                {
                    goto L_0202A0A0;
                }

                if (Recomp.TakePendingResume(0x0202A0AC))
                {
                    goto L_0202A0AC;
                }

                if (Recomp.TakePendingResume(0x0202A0B8))
                {
                    goto L_0202A0B8;
                }

                if (Recomp.TakePendingResume(0x0202A0BA))
                {
                    goto L_0202A0BA;
                }

                if (Recomp.TakePendingResume(0x0202A0D0))
                {
                    goto L_0202A0D0;
                }
            }

            // Each block adds its fetch cost first, and then services scheduler events once the
            // cycle count reaches NextEvent, before any guest register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A080, 9, true);
            Recomp.NoteBlock(ctx, 0x0202A080);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202A080);
            }

            // Four words go to SP-16 upward: R4, R5, R6 and the return address. The pop at
            // L_0202A0D0 reads them back in the same order.
            uint _op_sp = ctx.R13;
            uint _op_saddr = _op_sp - 16;
            Memory.Write32(_op_saddr, ctx.R4);
            Memory.Write32(_op_saddr + 4, ctx.R5);
            Memory.Write32(_op_saddr + 8, ctx.R6);
            Memory.Write32(_op_saddr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr, 4, true);
            ctx.R13 = _op_sp - 16;
            // This charges the cost of the word read at 0x0202A0D4, which supplies the constant
            // loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0D4);
            ctx.R0 = 0x0212C280;
            ctx.R5 = 0;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0D8);
            ctx.R6 = 0x0212C2AC;
            // The index word is scaled by 4 to select a word in the table at 0x0212C284. For
            // example, index 3 reads 0x0212C290, and that word becomes R4, the entry used by both
            // loops.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0DC);
            ctx.R0 = 0x0212C284;
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0A0, true);
            goto L_0202A0A0;
        L_0202A092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A080, 6, true);
            Recomp.NoteBlock(ctx, 0x0202A092);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202A092);
            }

            ctx.R1 = Loads.Word(ctx.R4 + 12);
            // Records are 32 bytes apart. With R5 = 2 and base word B at R4+12, R0 = B + 64.
            ctx.R0 = ctx.R5 << 5;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                // Adding zero only copies R6 into R1. C and V always come out false, and N and Z
                // follow the value. R1 is the second argument of FUN_0202A0E8 for the first array.
                uint _s1 = ctx.R6;
                uint _s2 = 0;
                uint _r = _s1 + _s2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _s1;
                ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0E8, true);
            // The return address has bit 0 set, so the callee returns in Thumb state to
            // 0x0202A09E.
            ctx.R14 = 0x0202A09F;
            Recomp.PushActiveCall(0x0202A09E);
            Funcs.FUN_0202A0E8(ctx);
            Recomp.PopActiveCall();

            // If the callee left an unwind in progress and TryResumeAt does not take this call
            // site, the routine returns at once and leaves its stack frame unpopped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A09E))
            {
                return;
            }

        L_0202A09E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A080, 1, true);
            ctx.R5 = ctx.R5 + 1;
        L_0202A0A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // This is a signed R5 < count test through N != V. For count 3: R5 = 0 gives
            // 0xFFFFFFFD, so N is set, V is clear, and the loop runs. R5 = 3 gives 0, so the loop
            // exits. A count of 0 or less never enters the loop.
            uint _op_lhs = ctx.R5;
            uint _op_rhs = ctx.R0;
            uint _op_result = _op_lhs - _op_rhs;
            ctx.N = (int)_op_result < 0;
            ctx.V = (int)(((_op_lhs ^ _op_rhs) & (_op_lhs ^ _op_result)) & 0x80000000u) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A092, true);
                goto L_0202A092;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0A0, 3, true);
            // The second pass restarts the counter and passes 0x0212C298 instead of 0x0212C2AC as
            // the second argument.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0E0);
            ctx.R6 = 0x0212C298;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0BA, true);
            goto L_0202A0BA;
        L_0202A0AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0A0, 6, true);
            Recomp.NoteBlock(ctx, 0x0202A0AC);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202A0AC);
            }

            // The second array's base is at entry +16 and its count is at entry +8, the same way
            // the first uses +12 and +4.
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R5 << 5;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                uint _s1 = ctx.R6;
                uint _s2 = 0;
                uint _r = _s1 + _s2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _s1;
                ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0E8, true);
            ctx.R14 = 0x0202A0B9;
            Recomp.PushActiveCall(0x0202A0B8);
            Funcs.FUN_0202A0E8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A0B8))
            {
                return;
            }

        L_0202A0B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0A0, 1, true);
            ctx.R5 = ctx.R5 + 1;
        L_0202A0BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            uint _op_lhs_u_1 = ctx.R5;
            uint _op_rhs_u_1 = ctx.R0;
            uint _op_result_u_1 = _op_lhs_u_1 - _op_rhs_u_1;
            ctx.N = (int)_op_result_u_1 < 0;
            ctx.V = (int)(((_op_lhs_u_1 ^ _op_rhs_u_1) & (_op_lhs_u_1 ^ _op_result_u_1)) & 0x80000000u) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0AC, true);
                goto L_0202A0AC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0C0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0D4);
            ctx.R0 = 0x0212C280;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A0E4);
            ctx.R2 = 0x0212C2C0;
            // The index is read again here, not reused. Index 2 gives 2*36 = 72, so R0 =
            // 0x0212C2C0 + 72 = 0x0212C308. The product wraps modulo 2^32.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 36;
            {
                uint _r = ctx.R1 * ctx.R0;
                ctx.R0 = _r;
            }

            {
                uint _s1 = ctx.R2;
                uint _s2 = ctx.R0;
                uint _r = _s1 + _s2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _s1;
                ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A048, true);
            ctx.R14 = 0x0202A0D1;
            Recomp.PushActiveCall(0x0202A0D0);
            Funcs.FUN_0202A048(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A0D0))
            {
                return;
            }

        L_0202A0D0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A0C0, 1, true);
            // The four words stored at entry are popped. R13 only comes back to its entry value if
            // every callee left it balanced.
            uint _op_sp_u_1 = ctx.R13;
            uint _op_saddr_u_1 = _op_sp_u_1;
            ctx.R4 = Memory.Read32(_op_saddr_u_1);
            ctx.R5 = Memory.Read32(_op_saddr_u_1 + 4);
            ctx.R6 = Memory.Read32(_op_saddr_u_1 + 8);
            uint _ld_u_2 = Memory.Read32(_op_saddr_u_1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr_u_1, 4, false);
            ctx.R13 = _op_sp_u_1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ld_u_2, (_ld_u_2 & 1) != 0);
            // A match with the entry link address is a normal return. Any other address is first
            // tried against this routine's own labels.
            if ((_ld_u_2 & ~1u) != retaddr)
            {
                uint _ld_addr_u_2 = _ld_u_2 & ~1u;
                // The labels are split at 0x0202A0A0, so each switch tests only two cases.
                if (_ld_addr_u_2 <= 0x0202A0A0)
                {
                    switch (_ld_addr_u_2)
                    {
                        case 0x0202A092:
                            goto L_0202A092;
                        case 0x0202A0A0:
                            goto L_0202A0A0;
                    }
                }
                else
                {
                    switch (_ld_addr_u_2)
                    {
                        case 0x0202A0AC:
                            goto L_0202A0AC;
                        case 0x0202A0BA:
                            goto L_0202A0BA;
                    }
                }

                // Unsigned subtraction makes this a range test over 0x0202A082 to 0x0202A0E7. An
                // address below the start wraps to a large value and fails. An address inside that
                // range that matched no label has no C# label to jump to, so JumpError is thrown.
                if (_ld_addr_u_2 - 0x0202A082 < 0x66)
                {
                    throw Recomp.JumpError("FUN_0202A080", 0x0202A0D0, _ld_u_2);
                }

                // Any other target runs through IndirectJump, and TailJump then receives R14 from
                // before that jump together with this routine's own return address.
                uint _ld_ret_u_2 = ctx.R14;
                Recomp.IndirectJump(ctx, _ld_u_2);
                Recomp.TailJump(ctx, _ld_ret_u_2, retaddr);
            }

            // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address, so
            // execution continues in the state the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((_ld_u_2 & 1) << 5), mask: 0xFF);
        }

        /// <summary>
        /// R0 is a record and R1 is a value passed through to both callees. R4 to R6 are saved and
        /// restored the same way as in FUN_0202A080.
        /// </summary>
        public static void FUN_0202A0E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A0E8);
            uint retaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202A0F2))
                {
                    goto L_0202A0F2;
                }

                if (Recomp.TakePendingResume(0x0202A0FA))
                {
                    goto L_0202A0FA;
                }

                if (Recomp.TakePendingResume(0x0202A0FC))
                {
                    goto L_0202A0FC;
                }

                if (Recomp.TakePendingResume(0x0202A10E))
                {
                    goto L_0202A10E;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0E0, 5, true);
            Recomp.NoteBlock(ctx, 0x0202A0E8);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202A0E8);
            }

            uint _op_sp = ctx.R13;
            uint _op_saddr = _op_sp - 16;
            Memory.Write32(_op_saddr, ctx.R4);
            Memory.Write32(_op_saddr + 4, ctx.R5);
            Memory.Write32(_op_saddr + 8, ctx.R6);
            Memory.Write32(_op_saddr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr, 4, true);
            ctx.R13 = _op_sp - 16;
            // R5 keeps the record and R4 keeps the second argument across the calls. R1 starts at
            // the link stored at record +16.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0FC, true);
            goto L_0202A0FC;
        L_0202A0F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0E0, 4, true);
            Recomp.NoteBlock(ctx, 0x0202A0F2);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202A0F2);
            }

            {
                uint _s1 = ctx.R4;
                uint _s2 = 0;
                uint _r = _s1 + _s2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _s1;
                ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                ctx.R0 = _r;
            }
            // The next link is read from the current node's first word before the call, so the
            // walk goes on from that saved value even if FUN_02029AF8 changes the node.
            ctx.R6 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029AF8, true);
            ctx.R14 = 0x0202A0FB;
            Recomp.PushActiveCall(0x0202A0FA);
            Funcs.FUN_02029AF8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A0FA))
            {
                return;
            }

        L_0202A0FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0E0, 1, true);
            // The saved next link becomes the current node, and control falls into the end test.
            ctx.R1 = ctx.R6;
        L_0202A0FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A0E0, 2, true);
            {
                // Only Z is computed, because the only branch here tests equality. The walk stops
                // when the current link equals the record address itself, so a chain whose +16
                // word points back at the record makes no calls.
                uint _s1 = ctx.R1;
                uint _s2 = ctx.R5;
                uint _r = _s1 - _s2;
                ctx.Z = _r == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A0F2, true);
                goto L_0202A0F2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A100, 7, true);
            // R3 = word at +24 minus word at +8, with full compare flags. For example, 40 - 16
            // gives R3 = 24 with C set. R0 and R1 are set to the record and the pass-through value
            // for FUN_02029FB0.
            ctx.R2 = Loads.Word(ctx.R5 + 8);
            ctx.R3 = Loads.Word(ctx.R5 + 24);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            {
                uint _op_lhs_u_1 = ctx.R3;
                uint _op_rhs_u_1 = ctx.R2;
                uint _op_result_u_1 = _op_lhs_u_1 - _op_rhs_u_1;
                ctx.N = (int)_op_result_u_1 < 0;
                ctx.Z = _op_result_u_1 == 0;
                ctx.C = _op_lhs_u_1 >= _op_rhs_u_1;
                ctx.V = (int)(((_op_lhs_u_1 ^ _op_rhs_u_1) & (_op_lhs_u_1 ^ _op_result_u_1)) & 0x80000000u) != 0;
                ctx.R3 = _op_result_u_1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029FB0, true);
            ctx.R14 = 0x0202A10F;
            Recomp.PushActiveCall(0x0202A10E);
            Funcs.FUN_02029FB0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A10E))
            {
                return;
            }

        L_0202A10E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A100, 1, true);
            uint _op_sp_u_1 = ctx.R13;
            uint _op_saddr_u_1 = _op_sp_u_1;
            ctx.R4 = Memory.Read32(_op_saddr_u_1);
            ctx.R5 = Memory.Read32(_op_saddr_u_1 + 4);
            ctx.R6 = Memory.Read32(_op_saddr_u_1 + 8);
            uint _ld_u_2 = Memory.Read32(_op_saddr_u_1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr_u_1, 4, false);
            ctx.R13 = _op_sp_u_1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ld_u_2, (_ld_u_2 & 1) != 0);
            if ((_ld_u_2 & ~1u) != retaddr)
            {
                switch (_ld_u_2 & ~1u)
                {
                    case 0x0202A0F2:
                        goto L_0202A0F2;
                    case 0x0202A0FC:
                        goto L_0202A0FC;
                }

                // This range covers 0x0202A0EA to 0x0202A10F. An address inside it other than the
                // two labels throws JumpError.
                if ((_ld_u_2 & ~1u) - 0x0202A0EA < 0x26)
                {
                    throw Recomp.JumpError("FUN_0202A0E8", 0x0202A10E, _ld_u_2);
                }

                uint _ld_ret_u_2e = ctx.R14;
                Recomp.IndirectJump(ctx, _ld_u_2);
                Recomp.TailJump(ctx, _ld_ret_u_2e, retaddr);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((_ld_u_2 & 1) << 5), mask: 0xFF);
        }

        /// <summary>
        /// R0 and R1 are arguments that get shifted into R1 and R2. Only R3 and the return address
        /// are saved, as two words at SP-8.
        /// </summary>
        public static void FUN_0202A110(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A110);
            uint retaddr = ctx.R14 & ~1u;
            // Only one resume point exists. If it is taken, the whole first part is skipped and
            // execution goes straight to the pop loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202A128))
            {
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0202A100, 8, true) + CPUTiming.FetchCycles(0x0202A120, 4, true));
                Recomp.NoteBlock(ctx, 0x0202A110);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202A110);
                }

                uint _op_sp = ctx.R13;
                uint _op_saddr = _op_sp - 8;
                Memory.Write32(_op_saddr, ctx.R3);
                Memory.Write32(_op_saddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr, 2, true);
                ctx.R13 = _op_sp - 8;
                // R3 keeps the first argument while R0 is reused to index the table at 0x0212C284
                // by the word at 0x0212C280, in the same way FUN_0202A080 does.
                ctx.R3 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A12C);
                ctx.R0 = 0x0212C280;
                ctx.R2 = ctx.R1;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A130);
                ctx.R0 = 0x0212C284;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                {
                    uint _s1 = ctx.R3;
                    uint _s2 = 0;
                    uint _r = _s1 + _s2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s1;
                    ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                    ctx.R1 = _r;
                }
                // The entry's first word gives a block, and that block's word at +16 is the code
                // address to call. The callee gets R0 = entry, R1 = first argument and R2 = second
                // argument.
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R3 + 16);

                uint _ld_iv_0110 = ctx.R3;
                ctx.R14 = 0x0202A129;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ld_iv_0110, (_ld_iv_0110 & 1) != 0);
                ctx.R14 = 0x0202A129;
                // LookupFunc resolves the loaded address at run time. Its bit 0 is passed to
                // JumpCycles as the Thumb state of the target.
                Recomp.LookupFunc(_ld_iv_0110)(ctx);

                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A128))
                {
                    return;
                }
            }

            uint _ld_u_2;
            // The loop exists because a popped address equal to 0x0202A128 points back at this
            // same pop sequence. continue runs the pop again from the new stack pointer.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A120, 1, true);
                uint _op_sp_u_1 = ctx.R13;
                uint _op_saddr_u_1 = _op_sp_u_1;
                ctx.R3 = Memory.Read32(_op_saddr_u_1);
                _ld_u_2 = Memory.Read32(_op_saddr_u_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr_u_1, 2, false);
                ctx.R13 = _op_sp_u_1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ld_u_2, (_ld_u_2 & 1) != 0);
                if ((_ld_u_2 & ~1u) != retaddr)
                {
                    if ((_ld_u_2 & ~1u) == 0x0202A128)
                    {
                        continue;
                    }

                    // This range covers 0x0202A112 to 0x0202A133. Any address inside it other than
                    // 0x0202A128 has no matching label, so JumpError is thrown.
                    if ((_ld_u_2 & ~1u) - 0x0202A112 < 0x22)
                    {
                        throw Recomp.JumpError("FUN_0202A110", 0x0202A128, _ld_u_2);
                    }

                    uint _ld_ret_u_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, _ld_u_2);
                    Recomp.TailJump(ctx, _ld_ret_u_2, retaddr);
                }

                break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((_ld_u_2 & 1) << 5), mask: 0xFF);
        }

        /// <summary>
        /// This works like FUN_0202A110, but with three arguments in R0 to R2. It saves R3 to R5
        /// and the return address as four words and calls the code address found at +12 in the
        /// block the entry points at.
        /// </summary>
        public static void FUN_0202A134(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A134);
            uint retaddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202A150))
            {
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0202A120, 6, true) + CPUTiming.FetchCycles(0x0202A140, 8, true));
                Recomp.NoteBlock(ctx, 0x0202A134);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202A134);
                }

                uint _op_sp = ctx.R13;
                uint _op_saddr = _op_sp - 16;
                Memory.Write32(_op_saddr, ctx.R3);
                Memory.Write32(_op_saddr + 4, ctx.R4);
                Memory.Write32(_op_saddr + 8, ctx.R5);
                Memory.Write32(_op_saddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr, 4, true);
                ctx.R13 = _op_sp - 16;
                // The arguments move up one register: R1 = first, R2 = second and R3 = third. R0
                // is left free to receive the selected table entry.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A154);
                ctx.R0 = 0x0212C280;
                ctx.R4 = ctx.R1;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R3 = ctx.R2;
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A158);
                ctx.R0 = 0x0212C284;
                ctx.R2 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                {
                    uint _s1 = ctx.R5;
                    uint _s2 = 0;
                    uint _r = _s1 + _s2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s1;
                    ctx.V = (int)(((_s1 ^ _r) & (_s2 ^ _r)) & 0x80000000u) != 0;
                    ctx.R1 = _r;
                }
                // R4 is used twice: first to hold the block pointer from the entry's first word,
                // then to hold the code address at +12 of that block.
                ctx.R4 = Loads.Word(ctx.R0);
                ctx.R4 = Loads.Word(ctx.R4 + 12);

                uint _ld_iv_0110 = ctx.R4;
                ctx.R14 = 0x0202A151;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ld_iv_0110, (_ld_iv_0110 & 1) != 0);
                ctx.R14 = 0x0202A151;
                Recomp.LookupFunc(_ld_iv_0110)(ctx);

                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A150))
                {
                    return;
                }
            }

            uint _ld_u_2;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A140, 1, true);
                uint _op_sp_u_1 = ctx.R13;
                uint _op_saddr_u_1 = _op_sp_u_1;
                ctx.R3 = Memory.Read32(_op_saddr_u_1);
                ctx.R4 = Memory.Read32(_op_saddr_u_1 + 4);
                ctx.R5 = Memory.Read32(_op_saddr_u_1 + 8);
                _ld_u_2 = Memory.Read32(_op_saddr_u_1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_op_saddr_u_1, 4, false);
                ctx.R13 = _op_sp_u_1 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ld_u_2, (_ld_u_2 & 1) != 0);
                if ((_ld_u_2 & ~1u) != retaddr)
                {
                    // 0x0202A150 is this routine's own pop sequence, so the loop pops another four
                    // words instead of leaving the routine.
                    if ((_ld_u_2 & ~1u) == 0x0202A150)
                    {
                        continue;
                    }

                    // This range covers 0x0202A136 to 0x0202A15B. Any address inside it other than
                    // 0x0202A150 throws JumpError.
                    if ((_ld_u_2 & ~1u) - 0x0202A136 < 0x26)
                    {
                        throw Recomp.JumpError("FUN_0202A134", 0x0202A150, _ld_u_2);
                    }

                    uint _ld_ret_u_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, _ld_u_2);
                    Recomp.TailJump(ctx, _ld_ret_u_2, retaddr);
                }

                break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((_ld_u_2 & 1) << 5), mask: 0xFF);
        }
    }
}
