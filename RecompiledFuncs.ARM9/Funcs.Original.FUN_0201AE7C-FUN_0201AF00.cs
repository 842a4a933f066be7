/*
 * Recompiled Thumb routines that maintain a doubly linked list described by a header passed in R0.
 * In that header, the halfword at +10 is the byte offset of a two-word link inside each node
 * (successor at +0, predecessor at +4), the halfword at +8 is a 16-bit count, and the words at +0
 * and +4 are end pointers. FUN_0201AE7C links node R2 after node R1, handing the R1 == 0 case to
 * FUN_0201AE24 and the R1 == word at header+0 case to FUN_0201AE50. FUN_0201AEB4 unlinks node R1.
 * FUN_0201AEF0 and FUN_0201AF00 return R1's predecessor or successor, or an end pointer when R1 is
 * 0. Each function adds cycles to Scheduler.Cycles as it runs, can re-enter mid-body at a recorded
 * resume address, and finishes by comparing its branch target with the caller's return address
 * captured at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions from the main ARM9 binary.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x0201ae7c.
        /// </summary>
        public static void FUN_0201AE7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201ae7c);
            // This is the caller's return address with the Thumb bit cleared. It is captured
            // before the calls below overwrite R14, so each exit can tell a plain return from a
            // branch elsewhere.
            uint index15 = (uint)(ctx.R14 & (uint)(~(uint)(1)));
            // A pending resume re-enters at the matching block. 0x0201ae88 and 0x0201ae96 are the
            // points just after the two calls, and 0x0201ae8a and 0x0201ae98 are branch targets
            // inside the body.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201ae88))
                {
                    goto Block1;
                }
                if (Recomp.TakePendingResume(0x0201ae8a))
                {
                    goto Block23;
                }
                if (Recomp.TakePendingResume(0x0201ae96))
                {
                    goto Block3;
                }
                if (Recomp.TakePendingResume(0x0201ae98))
                {
                    goto Block24;
                }
            }
            // The fetch cost of the entry block is charged first. Scheduled events are handled
            // only once the cycle count has reached Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ae60, 2, true) + CPUTiming.FetchCycles(0x0201ae80, 1, true);
            Recomp.NoteBlock(ctx, 0x0201ae7c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201ae7c);
            }
            // R3, R4, R5 and R14 are pushed as a 16-byte frame below R13, with the lowest register
            // at the lowest address. Every exit path pops them back in this order.
            uint index1 = ctx.R13;
            uint index2 = (uint)(index1 - 16);
            Memory.Write32(index2, ctx.R3);
            Memory.Write32(index2 + 4, ctx.R4);
            Memory.Write32(index2 + 8, ctx.R5);
            Memory.Write32(index2 + 12, ctx.R14);
            // The total is reduced by CPUTiming.SequentialSaving for the four-word block store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(index2, 4, true);
            ctx.R13 = index1 - 16;
            // R1 == 0 takes the FUN_0201AE24 path. Any other R1 goes to the comparison at Block23.
            uint value9 = ctx.R1;
            ctx.Z = value9 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae8a, true);
                goto Block23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ae80, 3, true);
            // R2 + 0 copies R2 into R1, sets N and Z from it, and clears C and V, so the callee
            // receives the new node in R1.
            uint value10 = ctx.R2;
            uint value11 = 0;
            uint value12 = (uint)(value10 + value11);
            ctx.N = (int)value12 < 0;
            ctx.Z = value12 == 0;
            ctx.C = value12 < value10;
            ctx.V = (int)((value10 ^ value12) & (value11 ^ value12)) < 0;
            ctx.R1 = value12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae24, true);
            // 0x0201ae89 is the return point 0x0201ae88 with bit 0 set for Thumb. If unwinding is
            // in progress after the call, the function returns unless the resume lands at
            // 0x0201ae88.
            ctx.R14 = (uint)(0x0201ae89);
            Recomp.PushActiveCall(0x0201ae88);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201ae88)) return;
            Block1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ae80, 1, true);
            // The frame is popped here, and the saved R14 becomes the branch target value14.
            uint index17 = ctx.R13;
            uint index18 = index17;
            ctx.R3 = Memory.Read32(index18);
            ctx.R4 = Memory.Read32(index18 + 4);
            ctx.R5 = Memory.Read32(index18 + 8);
            uint value14 = Memory.Read32(index18 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(index18, 4, false);
            ctx.R13 = (uint)(index17 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(value14, (value14 & 1) != 0);
            uint index16;
            // Any target other than the caller's address is dispatched. The two in-body targets
            // jump to their blocks, other addresses inside this function raise JumpError, and the
            // rest go through IndirectJump and then TailJump.
            if ((value14 & (uint)(~(uint)(1))) != index15)
            {
                index16 = ((uint)(value14 & (uint)(~(uint)(1))));
                switch (index16)
                {
                    case 0x0201ae8a:
                        goto Block23;
                    case 0x0201ae98:
                        goto Block24;
                }
                // Unsigned subtraction makes this a range test for 0x0201ae7e up to 0x0201aeb1.
                // For example, 0x0201ae90 gives 0x12 and throws, while 0x0201ae00 wraps to a huge
                // value and goes on to IndirectJump.
                if ((value14 & (uint)(~(uint)(1))) - 0x0201ae7e < 0x34)
                {
                    throw Recomp.JumpError("FUN_0201AE7C", 0x0201ae88, value14);
                }
                uint value15 = ctx.R14;
                // IndirectJump runs the outside target. TailJump then receives the R14 value read
                // just before and the entry return address.
                Recomp.IndirectJump(ctx, value14);
                Recomp.TailJump(ctx, value15, index15);
            }
            // CPSR bit 5 (Thumb) is set from bit 0 of the return address, as a BX return does.
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((value14 & 0x1) << 5)), (byte)(0xFF));
            return;
            Block23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ae80, 3, true);
            // R1 is compared with the word at header+0. A match takes the FUN_0201AE50 path, and a
            // mismatch goes to the general insertion at Block23's successor, Block24.
            ctx.R3 = Loads.Word(ctx.R0);
            uint value16 = ctx.R1 - ctx.R3;
            ctx.Z = value16 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae98, true);
                goto Block24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ae80, 3, true);
            uint value17 = ctx.R2;
            uint value18 = 0;
            uint value19 = (uint)(value17 + value18);
            ctx.N = (int)value19 < 0;
            ctx.Z = value19 == 0;
            ctx.C = value19 < value17;
            ctx.V = (int)((value17 ^ value19) & (value18 ^ value19)) < 0;
            ctx.R1 = value19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae50, true);
            // This uses the same call pattern as the first call, returning to 0x0201ae96.
            ctx.R14 = (uint)(0x0201ae97);
            Recomp.PushActiveCall(0x0201ae96);
            Funcs.FUN_0201AE50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201ae96)) return;
            Block3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ae80, 1, true);
            // This is the same pop and return dispatch as Block1, except that 0x0201ae96 is
            // reported on JumpError.
            uint index19 = ctx.R13;
            uint index20 = index19;
            ctx.R3 = Memory.Read32(index20);
            ctx.R4 = Memory.Read32(index20 + 4);
            ctx.R5 = Memory.Read32(index20 + 8);
            uint value21 = Memory.Read32(index20 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(index20, 4, false);
            ctx.R13 = (uint)(index19 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(value21, (value21 & 1) != 0);
            uint value24;
            if ((value21 & (uint)(~(uint)(1))) != index15)
            {
                if ((value21 & (uint)(~(uint)(1))) == 0x0201ae8a)
                {
                    goto Block23;
                }
                if ((value21 & (uint)(~(uint)(1))) == 0x0201ae98)
                {
                    goto Block24;
                }
                if ((value21 & (uint)(~(uint)(1))) - 0x0201ae7e < 0x34)
                {
                    throw Recomp.JumpError("FUN_0201AE7C", 0x0201ae96, value21);
                }
                value24 = ctx.R14;
                Recomp.IndirectJump(ctx, value21);
                Recomp.TailJump(ctx, value24, index15);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((value21 & 0x1) << 5)), (byte)(0xFF));
            return;
            Block24:
            uint value33;
            uint value32;
            uint value31;
            uint value30;
            uint value28;
            uint value26;
            // The body repeats only when the popped target is 0x0201ae98, which is this block's
            // own address. 0x0201ae8a goes back to Block23, the caller's address leaves through
            // Block40, and anything else falls to the range check.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ae80, 4, true) + CPUTiming.FetchCycles(0x0201aea0, 9, true);
                // With off taken from header+10, the old successor of R1 is read and stored as
                // R2's successor, and R1 becomes R2's predecessor.
                ctx.R5 = Loads.Halfword(ctx.R0 + 10);
                ctx.R3 = Loads.Word(ctx.R1 + ctx.R5);
                ctx.R4 = (uint)(ctx.R2 + ctx.R5);
                Memory.Write32(ctx.R2 + ctx.R5, ctx.R3);
                Memory.Write32(ctx.R4 + 4, ctx.R1);
                // R3 still holds the old successor node, so adding off reaches its link, and its
                // +4 word now points back to R2.
                ctx.R3 = (uint)(ctx.R3 + ctx.R5);
                Memory.Write32(ctx.R3 + 4, ctx.R2);
                // The offset is reloaded because R3 was overwritten. R1's successor slot then
                // receives R2.
                ctx.R3 = Loads.Halfword(ctx.R0 + 10);
                Memory.Write32(ctx.R1 + ctx.R3, ctx.R2);
                // The count at header+8 is incremented and stored as 16 bits, so 0xFFFF + 1 =
                // 0x10000 is stored as 0.
                ctx.R1 = Loads.Halfword(ctx.R0 + 8);
                value26 = ctx.R1;
                value28 = 0x00000001;
                value30 = (uint)(value26 + value28);
                ctx.N = (int)value30 < 0;
                ctx.Z = value30 == 0;
                ctx.C = value30 < value26;
                ctx.V = (int)((value26 ^ value30) & (value28 ^ value30)) < 0;
                ctx.R1 = value30;
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R1));
                value31 = ctx.R13;
                value32 = value31;
                ctx.R3 = Memory.Read32(value32);
                ctx.R4 = Memory.Read32(value32 + 4);
                ctx.R5 = Memory.Read32(value32 + 8);
                value33 = Memory.Read32(value32 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(value32, 4, false);
                ctx.R13 = (uint)(value31 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(value33, (value33 & 1) != 0);
                if ((value33 & (uint)(~(uint)(1))) == index15)
                {
                    goto Block40;
                }
                value24 = ((uint)(value33 & (uint)(~(uint)(1))));
                if (value24 == 0x0201ae8a)
                {
                    goto Block23;
                }
            } while (value24 == 0x0201ae98);
            // This is reached only for targets other than 0x0201ae8a, 0x0201ae98 and the caller.
            // Addresses 0x0201ae7e through 0x0201aeb1 throw, and others are jumped to.
            if ((value33 & (uint)(~(uint)(1))) - 0x0201ae7e < 0x34)
            {
                throw Recomp.JumpError("FUN_0201AE7C", 0x0201aeb0, value33);
            }
            uint value34 = ctx.R14;
            Recomp.IndirectJump(ctx, value33);
            Recomp.TailJump(ctx, value34, index15);
            Block40:
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((value33 & 0x1) << 5)), (byte)(0xFF));
        }

        /// <summary>
        /// Address: 0x0201aeb4.
        /// </summary>
        public static void FUN_0201AEB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201aeb4);
            // No call is made in this function, so R14 is never rewritten and the final branch
            // reads ctx.R14 directly rather than a popped value.
            uint index7 = (uint)(ctx.R14 & (uint)(~(uint)(1)));
            // The resume addresses 0x0201aec6, 0x0201aecc, 0x0201aed8 and 0x0201aede map to Block1
            // through Block4 in that order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201aec6))
                {
                    goto Block1;
                }
                if (Recomp.TakePendingResume(0x0201aecc))
                {
                    goto Block2;
                }
                if (Recomp.TakePendingResume(0x0201aed8))
                {
                    goto Block3;
                }
                if (Recomp.TakePendingResume(0x0201aede))
                {
                    goto Block4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aea0, 6, true);
            Recomp.NoteBlock(ctx, 0x0201aeb4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201aeb4);
            }
            // Only R3 and R4 are pushed, as an 8-byte frame; R14 stays in its register.
            uint index3 = ctx.R13;
            uint index4 = (uint)(index3 - 8);
            Memory.Write32(index4, ctx.R3);
            Memory.Write32(index4 + 4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(index4, 2, true);
            ctx.R13 = index3 - 8;
            // R4 is the link offset, R2 is the address of R1's link, and R1 is reloaded as that
            // link's successor word.
            ctx.R4 = Loads.Halfword(ctx.R0 + 10);
            ctx.R2 = (uint)(ctx.R1 + ctx.R4);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
            uint value14 = ctx.R1;
            ctx.Z = value14 == 0;
            // If there is a successor, Block1 writes R1's predecessor into the successor's
            // predecessor slot. If there is none, the header word at +0 takes the predecessor.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aec6, true);
                goto Block1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aec0, 3, true);
            ctx.R1 = Loads.Word(ctx.R2 + 4);
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aecc, true);
            goto Block2;
            Block1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aec0, 3, true);
            ctx.R3 = Loads.Word(ctx.R2 + 4);
            ctx.R1 = (uint)(ctx.R1 + ctx.R4);
            Memory.Write32(ctx.R1 + 4, ctx.R3);
            Block2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aec0, 3, true);
            // R4 now holds the predecessor. If there is one, Block3 writes R1's successor into the
            // predecessor's successor slot. If there is none, the header word at +4 takes the
            // successor.
            ctx.R4 = Loads.Word(ctx.R2 + 4);
            uint value15 = ctx.R4;
            ctx.Z = value15 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aed8, true);
                goto Block3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aec0, 3, true);
            ctx.R1 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aede, true);
            goto Block4;
            Block3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aec0, 3, true);
            // The offset is reloaded because R4 no longer holds it.
            ctx.R1 = Loads.Halfword(ctx.R0 + 10);
            ctx.R3 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
            Block4:
            uint index6;
            uint value19;
            uint value18;
            uint value17;
            uint value16;
            uint value24;
            uint value31;
            do
            {
                // Both links of the removed node are zeroed, the 16-bit count is decremented, and
                // R3 and R4 are popped. A count of 0 gives 0xFFFFFFFF in R1, which is stored as
                // 0xFFFF.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201aec0, 1, true) + CPUTiming.FetchCycles(0x0201aee0, 7, true);
                ctx.R1 = 0x00000000;
                Memory.Write32(ctx.R2, ctx.R1);
                Memory.Write32(ctx.R2 + 4, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + 8);
                value16 = ctx.R1;
                value17 = 0x00000001;
                value18 = (uint)(value16 - value17);
                ctx.N = (int)value18 < 0;
                ctx.Z = value18 == 0;
                ctx.C = value16 >= value17;
                ctx.V = (int)((value16 ^ value17) & (value16 ^ value18)) < 0;
                ctx.R1 = value18;
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R1));
                value19 = ctx.R13;
                index6 = value19;
                ctx.R3 = Memory.Read32(index6);
                ctx.R4 = Memory.Read32(index6 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(index6, 2, false);
                ctx.R13 = (uint)(value19 + 8);
                value24 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(value24, (value24 & 1) != 0);
                if ((value24 & (uint)(~(uint)(1))) == index7)
                {
                    goto Block19;
                }
                value31 = ((uint)(value24 & (uint)(~(uint)(1))));
                // Among targets inside the body, 0x0201aec6 and 0x0201aecc go to Block1 and
                // Block2, 0x0201aed8 goes to Block3, and 0x0201aede repeats this loop. Any other
                // value falls to the range check.
                if (value31 <= 0x0201aecc)
                {
                    if (value31 == 0x0201aec6)
                    {
                        goto Block1;
                    }
                    if (value31 == 0x0201aecc)
                    {
                        goto Block2;
                    }
                    break;
                }
                if (value31 == 0x0201aed8)
                {
                    goto Block3;
                }
            } while (value31 == 0x0201aede);
            // Addresses 0x0201aeb6 through 0x0201aeed throw, and others are jumped to.
            if ((value24 & (uint)(~(uint)(1))) - 0x0201aeb6 < 0x38)
            {
                throw Recomp.JumpError("FUN_0201AEB4", 0x0201aeec, value24);
            }
            uint value32 = ctx.R14;
            Recomp.IndirectJump(ctx, value24);
            Recomp.TailJump(ctx, value32, index7);
            Block19:
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((ctx.R14 & 0x1) << 5)), (byte)(0xFF));
        }

        /// <summary>
        /// Address: 0x0201aef0.
        /// </summary>
        public static void FUN_0201AEF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201aef0);
            uint index2 = (uint)(ctx.R14 & (uint)(~(uint)(1)));
            // A resume at 0x0201aef8 skips the test and goes straight to Block1. Otherwise
            // execution starts from the top.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0201aef8))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aee0, 2, true);
                Recomp.NoteBlock(ctx, 0x0201aef0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201aef0);
                }
                // Subtracting 0 only sets flags: Z when R1 is 0, C always set and V clear. R1
                // itself is unchanged.
                uint value6 = ctx.R1;
                uint value7 = 0;
                uint value8 = (uint)(value6 - value7);
                ctx.N = (int)value8 < 0;
                ctx.Z = value8 == 0;
                ctx.C = value6 >= value7;
                ctx.V = (int)((value6 ^ value7) & (value6 ^ value8)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aef8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aee0, 2, true);
                    // For R1 == 0, R0 is replaced by the word at header+0, which is the result.
                    ctx.R0 = Loads.Word(ctx.R0);
                    uint value10 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value10, (value10 & 1) != 0);
                    if ((value10 & (uint)(~(uint)(1))) != index2)
                    {
                        if ((value10 & (uint)(~(uint)(1))) == 0x0201aef8)
                        {
                            goto Block1;
                        }
                        // Addresses 0x0201aef2 through 0x0201aeff throw.
                        if ((value10 & (uint)(~(uint)(1))) - 0x0201aef2 < 0xE)
                        {
                            throw Recomp.JumpError("FUN_0201AEF0", 0x0201aef6, value10);
                        }
                        uint value11 = ctx.R14;
                        Recomp.IndirectJump(ctx, value10);
                        Recomp.TailJump(ctx, value11, index2);
                    }
                    ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((ctx.R14 & 0x1) << 5)), (byte)(0xFF));
                    return;
                }
            }
            Block1:
            while (true)
            {
                // R0 becomes the word at off + 4 inside R1's node, its predecessor slot. For
                // example, off 8 and R1 0x02100000 read 0x0210000C.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201aee0, 4, true);
                ctx.R0 = Loads.Halfword(ctx.R0 + 10);
                uint value17 = ctx.R1;
                uint value18 = ctx.R0;
                uint value19 = (uint)(value17 + value18);
                ctx.N = (int)value19 < 0;
                ctx.Z = value19 == 0;
                ctx.C = value19 < value17;
                ctx.V = (int)((value17 ^ value19) & (value18 ^ value19)) < 0;
                ctx.R0 = value19;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint value20 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(value20, (value20 & 1) != 0);
                if ((value20 & (uint)(~(uint)(1))) != index2)
                {
                    // A target of 0x0201aef8 reruns this block with R0 already replaced by the
                    // loaded word rather than the header.
                    if ((value20 & (uint)(~(uint)(1))) == 0x0201aef8)
                    {
                        continue;
                    }
                    if ((value20 & (uint)(~(uint)(1))) - 0x0201aef2 < 0xE)
                    {
                        throw Recomp.JumpError("FUN_0201AEF0", 0x0201aefe, value20);
                    }
                    uint value21 = ctx.R14;
                    Recomp.IndirectJump(ctx, value20);
                    Recomp.TailJump(ctx, value21, index2);
                }
                break;
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((ctx.R14 & 0x1) << 5)), (byte)(0xFF));
        }

        /// <summary>
        /// Address: 0x0201af00.
        /// </summary>
        public static void FUN_0201AF00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201af00);
            uint index2 = (uint)(ctx.R14 & (uint)(~(uint)(1)));
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0201af08))
            {
                // A resume at 0x0201af08 skips the test and goes straight to Block1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af00, 2, true);
                Recomp.NoteBlock(ctx, 0x0201af00);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201af00);
                }
                uint value6 = ctx.R1;
                uint value7 = 0;
                uint value8 = (uint)(value6 - value7);
                ctx.N = (int)value8 < 0;
                ctx.Z = value8 == 0;
                ctx.C = value6 >= value7;
                ctx.V = (int)((value6 ^ value7) & (value6 ^ value8)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af08, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af00, 2, true);
                    // For R1 == 0, R0 is replaced by the word at header+4, which is the result.
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    uint value10 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value10, (value10 & 1) != 0);
                    if ((value10 & (uint)(~(uint)(1))) != index2)
                    {
                        if ((value10 & (uint)(~(uint)(1))) == 0x0201af08)
                        {
                            goto Block1;
                        }
                        // Addresses 0x0201af02 through 0x0201af0d throw.
                        if ((value10 & (uint)(~(uint)(1))) - 0x0201af02 < 0x0C)
                        {
                            throw Recomp.JumpError("FUN_0201AF00", 0x0201af06, value10);
                        }
                        uint value11 = ctx.R14;
                        Recomp.IndirectJump(ctx, value10);
                        Recomp.TailJump(ctx, value11, index2);
                    }
                    ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((ctx.R14 & 0x1) << 5)), (byte)(0xFF));
                    return;
                }
            }
            Block1:
            while (true)
            {
                // R0 becomes the word at R1 + off, the successor slot of R1's node.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af00, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R0 + 10);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                uint value12 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(value12, (value12 & 1) != 0);
                if ((value12 & (uint)(~(uint)(1))) != index2)
                {
                    // A target of 0x0201af08 reruns this block with R0 already holding the loaded
                    // word, not the header.
                    if ((value12 & (uint)(~(uint)(1))) == 0x0201af08)
                    {
                        continue;
                    }
                    if ((value12 & (uint)(~(uint)(1))) - 0x0201af02 < 0x0C)
                    {
                        throw Recomp.JumpError("FUN_0201AF00", 0x0201af0C, value12);
                    }
                    uint value13 = ctx.R14;
                    Recomp.IndirectJump(ctx, value12);
                    Recomp.TailJump(ctx, value13, index2);
                }
                break;
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & (uint)(~(uint)(0x00000020))) | ((ctx.R14 & 0x1) << 5)), (byte)(0xFF));
        }
    }
}
