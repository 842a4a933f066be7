/*
 * Runs a set of ARM9 Thumb routines at fixed guest addresses against a shared register context,
 * guest memory and a cycle counter. Each routine charges fetch, jump and memory costs to
 * Scheduler.Cycles and services pending events when the count reaches Scheduler.NextEvent.
 * Multi-block routines step through a switch on a local pc until they reach a return. Calls to
 * other routines are bracketed by PushActiveCall/PopActiveCall, and an unwinding callee can hand
 * control back through TryResumeAt. FUN_020270C8 and FUN_02027118 keep a doubly linked list in
 * guest memory: a list holds two end pointers at +4 and +8 and a count at +12, and a node holds
 * its list at +4 and links at +8 and +12.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inserts the node in R1 into the list in R0 and returns it linked at one end with the
        /// list's count raised by one. It first calls FUN_02027118 to detach the node from any list
        /// it is already on. R2 chooses the end: nonzero links the node at the +4 end, and zero
        /// links it at the +8 end. R4, R5 and R6 are saved on the guest stack and restored before
        /// the return.
        /// </summary>
        public static void FUN_020270C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020270C8u);

            // The caller's return address with the Thumb bit masked off. The exit block compares
            // the popped return value against it to tell an ordinary return from any other jump.
            uint ret000000 = ctx.R14 & ~1u;
            uint pc = 0x020270C8u;

            // When a resume is pending and one of these addresses claims it, execution begins at
            // that block instead of the entry. If none claims it, pc stays at the entry address
            // and the routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020270D6u))
                    pc = 0x020270D6u;
                else if (Recomp.TakePendingResume(0x020270F0u))
                    pc = 0x020270F0u;
                else if (Recomp.TakePendingResume(0x020270F2u))
                    pc = 0x020270F2u;
                else if (Recomp.TakePendingResume(0x02027106u))
                    pc = 0x02027106u;
                else if (Recomp.TakePendingResume(0x02027110u))
                    pc = 0x02027110u;
            }

            while (true)
            {
                switch (pc)
                {
                    case 0x020270C8u:
                    {
                        // Only the entry block checks for events. The later blocks add their costs
                        // but leave the check to the next routine entry.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020270C0u, 7, true);
                        Recomp.NoteBlock(ctx, 0x020270C8u);

                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020270C8u);

                        // Pushes R4, R5, R6 and R14 into the 16 bytes below SP, lowest register at
                        // the lowest address. The exit block pops them in the same layout.
                        // SequentialSaving takes back the cost difference for the four sequential
                        // accesses.
                        uint r13_040 = ctx.R13;
                        uint addr048 = r13_040 - 16;
                        Memory.Write32(addr048, ctx.R4);
                        Memory.Write32(addr048 + 4, ctx.R5);
                        Memory.Write32(addr048 + 8, ctx.R6);
                        Memory.Write32(addr048 + 12, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr048, 4, true);

                        ctx.R13 = r13_040 - 16;
                        // R4 keeps the node and R5 keeps the list across the call. R0 is set to
                        // the node because FUN_02027118 takes its argument in R0.
                        ctx.R4 = ctx.R1;
                        ctx.R5 = ctx.R0;
                        ctx.R0 = ctx.R4;
                        // Adds zero to R2 to copy it into R6 and set flags. For example, R2 = 5
                        // gives R6 = 5 with N, Z, C and V all clear. Only R6 is used afterwards,
                        // because the Z test at 0x020270D6 recomputes Z from it.
                        uint r2058 = ctx.R2;
                        uint t05C = 0u;
                        uint r2060 = r2058 + t05C;
                        ctx.N = (int)r2060 < 0;
                        ctx.Z = r2060 == 0u;
                        ctx.C = r2060 < r2058;
                        ctx.V = (((r2058 ^ r2060) & (t05C ^ r2060)) & 0x80000000u) != 0;
                        ctx.R6 = r2060;

                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02027118u, true);
                        // This return value has bit 0 set. Its masked form is 0x020270D6, so
                        // FUN_02027118's exit sees its own return match and returns normally
                        // instead of jumping elsewhere.
                        ctx.R14 = 0x020270D7u;
                        Recomp.PushActiveCall(0x020270D6u);
                        Funcs.FUN_02027118(ctx);
                        Recomp.PopActiveCall();
                        // If the callee is unwinding, this routine continues at 0x020270D6 only
                        // when TryResumeAt accepts that address. Otherwise it returns at once and
                        // leaves the unwind to its own caller.
                        if (Recomp.IsUnwinding)
                        {
                            if (!Recomp.TryResumeAt(0x020270D6u))
                            {
                                return;
                            }
                        }

                        pc = 0x020270D6u;
                        continue;
                    }

                    case 0x020270D6u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020270C0u, 3, true);
                        // Stores the list pointer into the node's +4 field. This has to come after
                        // the call, because FUN_02027118 zeroes the node's +4, +8 and +12 fields
                        // on the way out.
                        Memory.Write32(ctx.R4 + 4u, ctx.R5);
                        uint r6246 = ctx.R6;
                        ctx.Z = r6246 == 0u;

                        // R6 = 0, meaning the caller passed R2 = 0, selects the +8 end. Any other
                        // value falls through to the +4 end.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020270F2u, true);
                            pc = 0x020270F2u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020270C0u, 2, true) + CPUTiming.FetchCycles(0x020270E0u, 1, true);
                        // Loads the list's +4 end pointer. Zero means the list is empty, and the
                        // empty case is handled at 0x02027106 through 0x020270F0.
                        ctx.R0 = Loads.Word(ctx.R5 + 4u);
                        uint r0253 = ctx.R0;
                        ctx.Z = r0253 == 0u;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020270F0u, true);
                            pc = 0x020270F0u;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020270E0u, 7, true);
                            // Links the node in front of the current +4 element. The old element's
                            // +8 gets the node, the node's +12 gets the old element, and the
                            // node's +8 is zeroed. The list's +4 then points at the node.
                            Memory.Write32(ctx.R0 + 8u, ctx.R4);
                            ctx.R0 = Loads.Word(ctx.R5 + 4u);
                            Memory.Write32(ctx.R4 + 12u, ctx.R0);
                            ctx.R0 = 0u;
                            Memory.Write32(ctx.R4 + 8u, ctx.R0);
                            Memory.Write32(ctx.R5 + 4u, ctx.R4);

                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027110u, true);
                            pc = 0x02027110u;
                        }
                        continue;
                    }

                    case 0x020270F0u:
                    {
                        // The empty-list case reached from the +4 path. It only adds its cost and
                        // goes to the shared empty-list block.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020270E0u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02027106u, true);
                        pc = 0x02027106u;
                        continue;
                    }

                    case 0x020270F2u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020270E0u, 3, true);
                        // Loads the list's +8 end pointer. Zero means the list is empty and
                        // control goes to 0x02027106. Otherwise the node is linked after that
                        // element.
                        ctx.R0 = Loads.Word(ctx.R5 + 8u);
                        uint r0251 = ctx.R0;
                        ctx.Z = r0251 == 0u;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027106u, true);
                            pc = 0x02027106u;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020270E0u, 4, true) + CPUTiming.FetchCycles(0x02027100u, 3, true);
                            // This mirrors the +4 path with the link fields swapped. The old +8
                            // element's +12 gets the node, the node's +8 gets that element, the
                            // node's +12 is zeroed, and the list's +8 becomes the node.
                            Memory.Write32(ctx.R0 + 12u, ctx.R4);
                            ctx.R0 = Loads.Word(ctx.R5 + 8u);
                            Memory.Write32(ctx.R4 + 8u, ctx.R0);
                            ctx.R0 = 0u;
                            Memory.Write32(ctx.R4 + 12u, ctx.R0);
                            Memory.Write32(ctx.R5 + 8u, ctx.R4);

                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027110u, true);
                            pc = 0x02027110u;
                        }
                        continue;
                    }

                    case 0x02027106u:
                    {
                        // In an empty list, both end pointers are set to the node and both of its
                        // link fields are zeroed, so it is the only element.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027100u, 5, true);
                        Memory.Write32(ctx.R5 + 8u, ctx.R4);
                        Memory.Write32(ctx.R5 + 4u, ctx.R4);
                        ctx.R0 = 0u;
                        Memory.Write32(ctx.R4 + 12u, ctx.R0);
                        Memory.Write32(ctx.R4 + 8u, ctx.R0);

                        pc = 0x02027110u;
                        continue;
                    }

                    case 0x02027110u:
                    {
                        // Raises the list's +12 count by one and stores it back. The flags follow
                        // an add of 1. For example, a count of 2 becomes 3 with Z and C clear. A
                        // count of 0xFFFFFFFF wraps to 0 with Z and C set.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027100u, 4, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 12u);
                        uint r0268 = ctx.R0;
                        uint t026C = 1u;
                        uint r0270 = r0268 + t026C;
                        ctx.N = (int)r0270 < 0;
                        ctx.Z = r0270 == 0u;
                        ctx.C = r0270 < r0268;
                        ctx.V = (((r0268 ^ r0270) & (t026C ^ r0270)) & 0x80000000u) != 0;
                        ctx.R0 = r0270;
                        Memory.Write32(ctx.R5 + 12u, ctx.R0);
                        // Pops R4, R5, R6 and the saved R14 from the 16 bytes at SP. The saved R14
                        // becomes the branch target dest027C, and SP moves back up by 16.
                        uint r13_0274 = ctx.R13;
                        uint addr0278 = r13_0274;
                        ctx.R4 = Memory.Read32(addr0278);
                        ctx.R5 = Memory.Read32(addr0278 + 4);
                        ctx.R6 = Memory.Read32(addr0278 + 8);
                        uint dest027C = Memory.Read32(addr0278 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0278, 4, false);
                        ctx.R13 = r13_0274 + 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(dest027C, (dest027C & 1u) != 0);

                        uint dest27C = dest027C & ~1u;
                        // A return that matches the caller's address skips straight to the CPSR
                        // update. Otherwise, a popped value naming a block of this routine
                        // continues in the switch.
                        if (dest27C != ret000000)
                        {
                            if (dest27C == 0x020270F0u || dest27C == 0x020270F2u || dest27C == 0x02027106u || dest27C == 0x02027110u)
                            {
                                pc = dest27C;
                                continue;
                            }
                            // The unsigned subtraction covers 0x020270CA through 0x02027117 in one
                            // compare. For example, 0x02027100 gives 0x36, which is less than
                            // 0x4E, so it throws. 0x020270C8 wraps to 0xFFFFFFFE, so it goes to
                            // IndirectJump.
                            if (dest27C - 0x020270CAu < 0x4Eu)
                            {
                                throw Recomp.JumpError("FUN_020270C8", 0x02027116u, dest027C);
                            }

                            // Any other target is dispatched through IndirectJump. TailJump then
                            // gets the current R14 and this routine's own return address.
                            // Afterwards control still reaches the CPSR update below.
                            uint targetLR_02027116 = ctx.R14;
                            Recomp.IndirectJump(ctx, dest027C);
                            Recomp.TailJump(ctx, targetLR_02027116, ret000000);
                        }

                        // CPSR bit 5 (the Thumb bit) is cleared and then set from bit 0 of the
                        // return address.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dest027C & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the node in R0 from the list named by its +4 field, lowers that list's count,
        /// and zeroes the node's +4, +8 and +12 fields. If +4 is already zero, it returns without
        /// touching memory. The +8 and +12 fields act as the links toward the list's +4 and +8
        /// ends. A missing neighbour means the node was at that end, so the list's end pointer is
        /// moved instead.
        /// </summary>
        public static void FUN_02027118(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02027118u);

            uint ret000000 = ctx.R14 & ~1u;
            uint pc = 0x02027118u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02027130u))
                    pc = 0x02027130u;
                else if (Recomp.TakePendingResume(0x02027142u))
                    pc = 0x02027142u;
                else if (Recomp.TakePendingResume(0x0202714Eu))
                    pc = 0x0202714Eu;
                else if (Recomp.TakePendingResume(0x02027160u))
                    pc = 0x02027160u;
                else if (Recomp.TakePendingResume(0x02027168u))
                    pc = 0x02027168u;
            }

            while (true)
            {
                switch (pc)
                {
                    case 0x02027118u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027100u, 3, true);
                        Recomp.NoteBlock(ctx, 0x02027118u);

                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x02027118u);

                        // Compares the node's list pointer with zero, setting all four flags as a
                        // subtraction would. Zero means the node is on no list, and control jumps
                        // straight to the return at 0x02027168.
                        ctx.R2 = Loads.Word(ctx.R0 + 4u);
                        uint r2308 = ctx.R2;
                        uint t030C = 0u;
                        uint r2310 = r2308 - t030C;
                        ctx.N = (int)r2310 < 0;
                        ctx.Z = r2310 == 0u;
                        ctx.C = r2308 >= t030C;
                        ctx.V = (((r2308 ^ t030C) & (r2308 ^ r2310)) & 0x80000000u) != 0;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027168u, true);
                            pc = 0x02027168u;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027100u, 1, true) + CPUTiming.FetchCycles(0x02027120u, 5, true);
                        // Lowers the owning list's count, for example from 3 to 2. This happens
                        // before any links change.
                        ctx.R1 = Loads.Word(ctx.R2 + 12u);
                        ctx.R1 = ctx.R1 - 1u;
                        Memory.Write32(ctx.R2 + 12u, ctx.R1);

                        // The node's +8 link is the neighbour toward the list's +4 end. If it is
                        // zero, the node is at that end and 0x02027130 moves the list's +4
                        // pointer. Otherwise that neighbour's +12 is pointed past the node.
                        ctx.R2 = Loads.Word(ctx.R0 + 8u);
                        uint r2330 = ctx.R2;
                        ctx.Z = r2330 == 0u;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027130u, true);
                            pc = 0x02027130u;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027120u, 3, true);
                            ctx.R1 = Loads.Word(ctx.R0 + 12u);
                            Memory.Write32(ctx.R2 + 12u, ctx.R1);

                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027142u, true);
                            pc = 0x02027142u;
                        }
                        continue;
                    }

                    case 0x02027130u:
                    {
                        // The node is at the +4 end, so the list's +4 pointer takes the node's +12
                        // neighbour. If the new end element is nonzero, its +8 link is cleared so
                        // nothing points back at the removed node.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027120u, 7, true);
                        ctx.R2 = Loads.Word(ctx.R0 + 12u);
                        ctx.R1 = Loads.Word(ctx.R0 + 4u);
                        Memory.Write32(ctx.R1 + 4u, ctx.R2);
                        ctx.R1 = Loads.Word(ctx.R0 + 4u);
                        ctx.R2 = Loads.Word(ctx.R1 + 4u);
                        uint r2334 = ctx.R2;
                        ctx.Z = r2334 == 0u;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027142u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027120u, 1, true) + CPUTiming.FetchCycles(0x02027140u, 1, true);
                            ctx.R1 = 0u;
                            Memory.Write32(ctx.R2 + 8u, ctx.R1);
                        }

                        pc = 0x02027142u;
                        continue;
                    }

                    case 0x02027142u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027140u, 3, true);
                        // The node's +12 link is the neighbour toward the list's +8 end. It is
                        // handled the same way as the +8 link, with the fields swapped.
                        ctx.R2 = Loads.Word(ctx.R0 + 12u);
                        uint r2338 = ctx.R2;
                        uint t033C = 0u;
                        uint r2340 = r2338 - t033C;
                        ctx.Z = r2340 == 0u;
                        ctx.C = r2338 >= t033C;
                        ctx.V = (((r2338 ^ t033C) & (r2338 ^ r2340)) & 0x80000000u) != 0;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202714Eu, true);
                            pc = 0x0202714Eu;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027140u, 3, true);
                            // Points the +12 neighbour's +8 link at the node's +8 neighbour. This
                            // closes the gap from that side.
                            ctx.R1 = Loads.Word(ctx.R0 + 8u);
                            Memory.Write32(ctx.R2 + 8u, ctx.R1);

                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027160u, true);
                            pc = 0x02027160u;
                        }
                        continue;
                    }

                    case 0x0202714Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027140u, 7, true);
                        // The node is at the +8 end, so the list's +8 pointer takes the node's +8
                        // neighbour. If that element is nonzero, its +12 link is zeroed.
                        ctx.R2 = Loads.Word(ctx.R0 + 8u);
                        ctx.R1 = Loads.Word(ctx.R0 + 4u);
                        Memory.Write32(ctx.R1 + 8u, ctx.R2);
                        ctx.R1 = Loads.Word(ctx.R0 + 4u);
                        ctx.R2 = Loads.Word(ctx.R1 + 8u);
                        uint r2344 = ctx.R2;
                        uint t0348 = 0u;
                        uint r2350 = r2344 - t0348;
                        ctx.Z = r2350 == 0u;
                        ctx.C = r2344 >= t0348;
                        ctx.V = (((r2344 ^ t0348) & (r2344 ^ r2350)) & 0x80000000u) != 0;

                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027160u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027140u, 2, true);
                            ctx.R1 = 0u;
                            Memory.Write32(ctx.R2 + 12u, ctx.R1);
                        }

                        pc = 0x02027160u;
                        continue;
                    }

                    case 0x02027160u:
                    {
                        // Zeroes all three node fields. A second call on the same node then finds
                        // +4 zero and returns at once. FUN_020270C8 depends on this, since it
                        // writes the node's +4 only after this routine returns.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027160u, 4, true);
                        uint t0354 = 0u;
                        ctx.N = (int)t0354 < 0;
                        ctx.Z = t0354 == 0u;
                        ctx.R1 = t0354;
                        Memory.Write32(ctx.R0 + 4u, ctx.R1);
                        Memory.Write32(ctx.R0 + 8u, ctx.R1);
                        Memory.Write32(ctx.R0 + 12u, ctx.R1);

                        pc = 0x02027168u;
                        continue;
                    }

                    case 0x02027168u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02027160u, 1, true);
                        // Returns through R14 directly, because nothing was pushed. When called
                        // from FUN_020270C8, R14 is 0x020270D7, which masks to that caller's
                        // expected return.
                        uint ret0358 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(ret0358, (ret0358 & 1u) != 0);

                        uint dest358 = ret0358 & ~1u;
                        if (dest358 != ret000000)
                        {
                            if (dest358 == 0x02027130u || dest358 == 0x02027142u || dest358 == 0x0202714Eu || dest358 == 0x02027160u || dest358 == 0x02027168u)
                            {
                                pc = dest358;
                                continue;
                            }
                            // Covers 0x0202711A through 0x02027169. The addresses of this
                            // routine's own blocks are already handled above. Any other address
                            // inside the range throws JumpError.
                            if (dest358 - 0x0202711Au < 0x50u)
                            {
                                throw Recomp.JumpError("FUN_02027118", 0x02027168u, ret0358);
                            }

                            uint targetLR_02027168 = ctx.R14;
                            Recomp.IndirectJump(ctx, ret0358);
                            Recomp.TailJump(ctx, targetLR_02027168, ret000000);
                        }

                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves R3 and R14, sets R3 to zero and calls FUN_02002E0C. R0 through R2 pass through
        /// unchanged. It then restores R3 and returns through the saved R14.
        /// </summary>
        public static void FUN_02002E54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E54u);

            uint ret000000 = ctx.R14 & ~1u;

            // A pending resume claimed at 0x02002E5C skips the push and the call, and goes
            // straight to the pop. This assumes the stacked R3 and R14 are already at SP.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02002E5Cu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E40u, 4, true);
                Recomp.NoteBlock(ctx, 0x02002E54u);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02002E54u);

                // Pushes R3 and R14 into 8 bytes below SP. This pair is what the pop below reads
                // back.
                uint r13_2E58 = ctx.R13;
                uint addr2E58 = r13_2E58 - 8;
                Memory.Write32(addr2E58, ctx.R3);
                Memory.Write32(addr2E58 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E58, 2, true);

                ctx.R13 = r13_2E58 - 8;
                // Sets R3 to zero with flags as a move: N clear and Z set.
                uint t2E60 = 0u;
                ctx.N = (int)t2E60 < 0;
                ctx.Z = t2E60 == 0u;
                ctx.R3 = t2E60;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E0Cu, true);
                ctx.R14 = 0x02002E5Du;
                Recomp.PushActiveCall(0x02002E5Cu);
                Funcs.FUN_02002E0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02002E5Cu))
                    {
                        return;
                    }
                }

            }

            uint dest2E6A;
            {
                // The extra 1 is an added cycle on top of the fetch cost for the pop.
                // SequentialSaving then takes back the saving for the two sequential reads.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002E40u, 1, true);
                uint r13_2E66 = ctx.R13;
                uint addr2E66 = r13_2E66;
                ctx.R3 = Memory.Read32(addr2E66);
                dest2E6A = Memory.Read32(addr2E66 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E66, 2, false);
                ctx.R13 = r13_2E66 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest2E6A, (dest2E6A & 1u) != 0);

                if ((dest2E6A & ~1u) != ret000000)
                {
                    // Covers 0x02002E56 through 0x02002E5D. For example, 0x02002E5C gives 6, which
                    // is less than 8, so it throws JumpError instead of jumping into the middle of
                    // the routine.
                    if ((dest2E6A & ~1u) - 0x02002E56u < 0x08u)
                    {
                        throw Recomp.JumpError("FUN_02002E54", 0x02002E5Cu, dest2E6A);
                    }

                    uint targetLR_2E5C = ctx.R14;
                    Recomp.IndirectJump(ctx, dest2E6A);
                    Recomp.TailJump(ctx, targetLR_2E5C, ret000000);

                }
            }

            // Sets the Thumb bit from bit 0 of the popped return value. This happens on both the
            // matching-return path and the IndirectJump path.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dest2E6A & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Saves R3 and R14, loads fixed values into R1 and R2, sets R3 to 1 and calls FUN_02002DB8
        /// with R0 unchanged. It then restores R3 and returns through the saved R14.
        /// </summary>
        public static void FUN_02002E60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E60u);

            uint ret000000 = ctx.R14 & ~1u;

            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02002E6Cu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E60u, 6, true);
                Recomp.NoteBlock(ctx, 0x02002E60u);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02002E60u);

                uint r13_2E64 = ctx.R13;
                uint addr2E64 = r13_2E64 - 8;
                Memory.Write32(addr2E64, ctx.R3);
                Memory.Write32(addr2E64 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E64, 2, true);

                ctx.R13 = r13_2E64 - 8;
                // Each constant is charged the cost of a word read at its stored address before it
                // is placed in the register.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002E70u);
                ctx.R1 = 50331624u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002E74u);
                ctx.R2 = 33566377u;
                // Sets R3 to 1 as a flag-setting move: N clear and Z clear.
                uint t2E7C = 1u;
                ctx.N = (int)t2E7C < 0;
                ctx.Z = t2E7C == 0u;
                ctx.R3 = t2E7C;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DB8u, true);
                ctx.R14 = 0x02002E6Du;
                Recomp.PushActiveCall(0x02002E6Cu);
                Funcs.FUN_02002DB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02002E6Cu))
                    {
                        return;
                    }
                }

            }

            uint dest2E72;
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002E60u, 1, true);
                uint r13_2E6E = ctx.R13;
                uint addr2E6E = r13_2E6E;
                ctx.R3 = Memory.Read32(addr2E6E);
                dest2E72 = Memory.Read32(addr2E6E + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E6E, 2, false);
                ctx.R13 = r13_2E6E + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest2E72, (dest2E72 & 1u) != 0);

                if ((dest2E72 & ~1u) != ret000000)
                {
                    // Covers 0x02002E62 through 0x02002E77. This range extends past this routine's
                    // own code up to the entry of FUN_02002E78.
                    if ((dest2E72 & ~1u) - 0x02002E62u < 0x16u)
                    {
                        throw Recomp.JumpError("FUN_02002E60", 0x02002E6Cu, dest2E72);
                    }

                    uint targetLR_2E6C = ctx.R14;
                    Recomp.IndirectJump(ctx, dest2E72);
                    Recomp.TailJump(ctx, targetLR_2E6C, ret000000);

                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dest2E72 & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Loads a fixed value into R1 and branches to it, so the routine passes control on and
        /// never returns here itself. R0 and R2 pass through unchanged, and R1 holds the target
        /// address.
        /// </summary>
        public static void FUN_02002E78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E78u);

            uint ret000000 = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E60u, 2, true);
            Recomp.NoteBlock(ctx, 0x02002E78u);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02002E78u);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002E7Cu);
            ctx.R1 = 33566305u;

            // The jump target is R1 itself. Bit 0 of R1 tells JumpCycles which instruction set the
            // target uses.
            uint dest2E7A = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest2E7A, (dest2E7A & 1u) != 0);

            if ((dest2E7A & ~1u) != ret000000)
            {
                // Covers 0x02002E7A through 0x02002E7F. The target is a fixed value, so this
                // throws only if that value lands inside that span.
                if ((dest2E7A & ~1u) - 0x02002E7Au < 0x06u)
                {
                    throw Recomp.JumpError("FUN_02002E78", 0x02002E7Au, dest2E7A);
                }

                uint targetLR_2E7A = ctx.R14;
                Recomp.IndirectJump(ctx, dest2E7A);
                Recomp.TailJump(ctx, targetLR_2E7A, ret000000);

            }

            // Unlike the routines that pop their return value, this one sets the Thumb bit from
            // R14's bit 0, not from the branch target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Has the same shape as FUN_02002E60, but loads different R1 and R2 values and calls
        /// FUN_02002E0C with R3 = 1. R0 passes through unchanged, and R3 and R14 are saved around
        /// the call.
        /// </summary>
        public static void FUN_02002E80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E80u);

            uint ret000000 = ctx.R14 & ~1u;

            // Only a resume claimed at 0x02002E8C skips the prologue and call. Any other pending
            // resume, or none, runs from the entry.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02002E8Cu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E80u, 6, true);
                Recomp.NoteBlock(ctx, 0x02002E80u);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02002E80u);

                uint r13_2E84 = ctx.R13;
                uint addr2E84 = r13_2E84 - 8;
                Memory.Write32(addr2E84, ctx.R3);
                Memory.Write32(addr2E84 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E84, 2, true);

                ctx.R13 = r13_2E84 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002E90u);
                ctx.R1 = 50331624u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002E94u);
                ctx.R2 = 33566361u;
                uint t2E9C = 1u;
                ctx.N = (int)t2E9C < 0;
                ctx.Z = t2E9C == 0u;
                ctx.R3 = t2E9C;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E0Cu, true);
                ctx.R14 = 0x02002E8Du;
                Recomp.PushActiveCall(0x02002E8Cu);
                Funcs.FUN_02002E0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02002E8Cu))
                    {
                        return;
                    }
                }

            }

            uint dest2E92;
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002E80u, 1, true);
                uint r13_2E8E = ctx.R13;
                uint addr2E8E = r13_2E8E;
                ctx.R3 = Memory.Read32(addr2E8E);
                dest2E92 = Memory.Read32(addr2E8E + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2E8E, 2, false);
                ctx.R13 = r13_2E8E + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest2E92, (dest2E92 & 1u) != 0);

                if ((dest2E92 & ~1u) != ret000000)
                {
                    // Covers 0x02002E82 through 0x02002E97. As in FUN_02002E60, the range reaches
                    // past the routine's own code, and a popped value in that span throws
                    // JumpError.
                    if ((dest2E92 & ~1u) - 0x02002E82u < 0x16u)
                    {
                        throw Recomp.JumpError("FUN_02002E80", 0x02002E8Cu, dest2E92);
                    }

                    uint targetLR_2E8C = ctx.R14;
                    Recomp.IndirectJump(ctx, dest2E92);
                    Recomp.TailJump(ctx, targetLR_2E8C, ret000000);

                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dest2E92 & 1u) << 5, 0xFF);

        }

    }
}
