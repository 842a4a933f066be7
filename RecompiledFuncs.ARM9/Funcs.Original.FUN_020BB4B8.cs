/*
 * Runs a Thumb routine at guest address 0x020BB4B8 on the emulated ARM9 register set in ctx. It is
 * built as a switch-driven state machine whose states are the guest addresses of its block heads
 * and call return points. The pointer passed in R0 is kept in R5, and halfwords are read from the
 * table reached through the word at R5+12. Entries in fixed index ranges go through a series of
 * helper calls, and the routine ends with an indirect call through the object at R5+16. Each step
 * adds CPUTiming costs to the shared Cycles counter, and block heads let pending events run once
 * Cycles reaches NextEvent. R3–R7 and R14 are saved on the emulated stack at entry and restored
 * before leaving, and a call that unwinds can later re-enter this method at its return site
 * through the pending-resume check.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest arguments arrive in ctx.R0 and the guest return address in ctx.R14. The method
        /// returns when the saved return address is popped, after jumping out through an unknown
        /// popped address, or early when a nested call leaves Recomp unwinding and this frame
        /// cannot resume.
        /// </summary>
        public static void FUN_020BB4B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BB4B8u);
            // Bit 0 of R14 marks a Thumb return address. It is cleared here so the popped value
            // can be compared with it at the end, while the Thumb bit itself is carried into CPSR
            // separately.
            uint returnAddress = ctx.R14 & ~1u;
            // Execution starts at the entry block unless a pending resume names one of this
            // method's sites.
            uint state = 0x020BB4B8u;
            if (Recomp.HasPendingResume)
            {
                // Every case label except the entry block appears here, 34 in all, so a resumed
                // frame can re-enter at any call return point or loop head. The entry block is
                // absent because a fresh call always starts there.
                uint[] resumeSites =
                {
                    0x020BB4C8u, 0x020BB4D0u, 0x020BB4D8u, 0x020BB4EEu, 0x020BB4F6u, 0x020BB4FCu, 0x020BB4FEu,
                    0x020BB510u, 0x020BB516u, 0x020BB520u, 0x020BB52Eu, 0x020BB536u, 0x020BB53Eu, 0x020BB544u,
                    0x020BB554u, 0x020BB55Cu, 0x020BB564u, 0x020BB574u, 0x020BB57Cu, 0x020BB584u, 0x020BB590u,
                    0x020BB59Au, 0x020BB5A2u, 0x020BB5AEu, 0x020BB5B8u, 0x020BB5C0u, 0x020BB5CCu, 0x020BB5DAu,
                    0x020BB5E2u, 0x020BB5E4u, 0x020BB5ECu, 0x020BB5F8u, 0x020BB604u, 0x020BB60Cu,
                };
                // The scan stops at the first site that TakePendingResume accepts. If none is
                // accepted, state stays at the entry address and the routine runs from the start.
                foreach (uint site in resumeSites)
                {
                    if (Recomp.TakePendingResume(site))
                    {
                        state = site;
                        break;
                    }
                }
            }

            // Each pass runs one block and sets state to the next block's guest address. A break
            // inside a case only leaves the switch, so the loop continues until a return or a
            // throw.
            while (true)
            {
                switch (state)
                {
                    case 0x020BB4B8u:
                    {
                        // Fetch costs for the block are charged before its work. NoteBlock and the
                        // event check come before the stack stores, so scheduled events run with
                        // the registers still as the caller left them.
                        Cycles += CPUTiming.FetchCycles(0x020BB4A0u, 4, true) + CPUTiming.FetchCycles(0x020BB4C0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020BB4B8u);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB4B8u);
                        }
                        // R3–R7 and R14 are pushed as six words at ascending addresses below SP.
                        // The epilogue at 0x020BB60C reads them back with this exact layout, and
                        // R13 is lowered only after the stores.
                        uint frame = ctx.R13 - 24u;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4u, ctx.R4);
                        Write32(frame + 8u, ctx.R5);
                        Write32(frame + 12u, ctx.R6);
                        Write32(frame + 16u, ctx.R7);
                        Write32(frame + 20u, ctx.R14);
                        // The six consecutive stores are charged as one sequential burst by
                        // subtracting the saving from Cycles.
                        Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = frame;
                        // This reserves 64 bytes of locals. Buffers at SP+0, SP+16 and SP+32 are
                        // handed to callees further down.
                        ctx.R13 = ctx.R13 - 64u;
                        // R5 keeps the incoming R0 pointer for the whole routine. It is one of the
                        // pushed registers, so its value survives every call below.
                        ctx.R5 = AddS(ctx, ctx.R0, 0u);
                        // R1 becomes the table base stored at R5+12 and is then replaced by that
                        // table's first halfword. R0 gets the word at R5+16.
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R0 = Loads.Word(ctx.R5 + 16u);
                        ctx.R1 = Loads.Halfword(ctx.R1);
                        // If the callee leaves Recomp unwinding and resuming here is refused, the
                        // frame is dropped without running the epilogue. A later resume re-enters
                        // at 0x020BB4C8 with registers taken from ctx.
                        if (!Call(ctx, 0x020D0680u, 0x020BB4C8u, Funcs.FUN_020D0680))
                        {
                            return;
                        }
                        state = 0x020BB4C8u;
                        break;
                    }
                    case 0x020BB4C8u:
                        Cycles += CPUTiming.FetchCycles(0x020BB4C0u, 4, true);
                        // Calls 0x020D0924 with the object pointer in R0 and the constant 23 in
                        // R1.
                        ctx.R0 = AddS(ctx, ctx.R5, 0u);
                        ctx.R1 = MovS(ctx, 23u);
                        if (!Call(ctx, 0x020D0924u, 0x020BB4D0u, Funcs.FUN_020D0924))
                        {
                            return;
                        }
                        state = 0x020BB4D0u;
                        break;
                    case 0x020BB4D0u:
                        Cycles += CPUTiming.FetchCycles(0x020BB4C0u, 4, true);
                        // R0 is not set in this block, so the value left in R0 by 0x020D0924
                        // becomes the first argument. R1 is set to the table base plus 2, which is
                        // the address of the table's second halfword.
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = AddS(ctx, ctx.R1, 2u);
                        if (!Call(ctx, 0x020CFF2Cu, 0x020BB4D8u, Funcs.FUN_020CFF2C))
                        {
                            return;
                        }
                        state = 0x020BB4D8u;
                        break;
                    case 0x020BB4D8u:
                        Cycles += CPUTiming.FetchCycles(0x020BB4C0u, 4, true) + CPUTiming.FetchCycles(0x020BB4E0u, 7, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        // This charges the load of the word stored in code memory at 0x020BB610,
                        // which supplies the address placed in R0. The read at 0x020BB614 likewise
                        // supplies the array base loaded into R1.
                        Cycles += CPUTiming.ReadWordCycles(0x020BB610u);
                        ctx.R0 = 0x0210B948u;
                        // The halfword at table offset 14 is doubled to index a halfword array.
                        // For example, a value of 3 gives R2 = 6, which reads the halfword at
                        // 0x020E5BB6.
                        ctx.R1 = Loads.Halfword(ctx.R1 + 14u);
                        // R2 points at the buffer at SP+32 and R3 = 16. R4 keeps the same address
                        // so the buffer can be handed to 0x020CFF2C two calls later.
                        ctx.R4 = ctx.R13 + 32u;
                        ctx.R3 = 16u;
                        ctx.R2 = ctx.R1 << 1;
                        Cycles += CPUTiming.ReadWordCycles(0x020BB614u);
                        ctx.R1 = 0x020E5BB0u;
                        ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                        ctx.R2 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x02044A64u, 0x020BB4EEu, Funcs.FUN_02044A64))
                        {
                            return;
                        }
                        state = 0x020BB4EEu;
                        break;
                    case 0x020BB4EEu:
                        Cycles += CPUTiming.FetchCycles(0x020BB4E0u, 4, true);
                        ctx.R0 = AddS(ctx, ctx.R5, 0u);
                        // Calls 0x020D0924 again with the object pointer and the constant 24.
                        ctx.R1 = MovS(ctx, 24u);
                        if (!Call(ctx, 0x020D0924u, 0x020BB4F6u, Funcs.FUN_020D0924))
                        {
                            return;
                        }
                        state = 0x020BB4F6u;
                        break;
                    case 0x020BB4F6u:
                        Cycles += CPUTiming.FetchCycles(0x020BB4E0u, 3, true);
                        // R1 is the SP+32 buffer filled by 0x02044A64, and R0 is the value
                        // 0x020D0924 just returned.
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020CFF2Cu, 0x020BB4FCu, Funcs.FUN_020CFF2C))
                        {
                            return;
                        }
                        state = 0x020BB4FCu;
                        break;
                    case 0x020BB4FCu:
                        Cycles += CPUTiming.FetchCycles(0x020BB4E0u, 1, true);
                        // This sets up the first loop, in which R4 runs from 25 to 27. The setup
                        // has its own state so that later revisits of the loop head at 0x020BB4FE
                        // skip it.
                        ctx.R4 = 25u;
                        state = 0x020BB4FEu;
                        break;
                    case 0x020BB4FEu:
                        Cycles += CPUTiming.FetchCycles(0x020BB4E0u, 1, true) + CPUTiming.FetchCycles(0x020BB500u, 8, true);
                        Recomp.NoteBlock(ctx, 0x020BB4FEu);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB4FEu);
                        }
                        // R6 = (R4 - 25) * 2 is the byte offset into a halfword run that starts at
                        // table offset 16. For example, R4 = 26 gives R6 = 2 and a read at offset
                        // 18. R6 is a pushed register, so it stays valid across the calls in this
                        // pass.
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 - 25u;
                        ctx.R6 = ctx.R0 << 1;
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        // The halfword is passed in R1 together with the local buffer at SP+16 in
                        // R0.
                        ctx.R0 = ctx.R13 + 16u;
                        ctx.R1 = AddS(ctx, ctx.R1, ctx.R6);
                        ctx.R1 = Loads.Halfword(ctx.R1 + 16u);
                        if (!Call(ctx, 0x02035AE4u, 0x020BB510u, Funcs.FUN_02035AE4))
                        {
                            return;
                        }
                        state = 0x020BB510u;
                        break;
                    case 0x020BB510u:
                        Cycles += CPUTiming.FetchCycles(0x020BB500u, 3, true);
                        // The same SP+16 buffer is passed to 0x020750A0, and its R0 result is kept
                        // in R7.
                        ctx.R0 = ctx.R13 + 16u;
                        if (!Call(ctx, 0x020750A0u, 0x020BB516u, Funcs.FUN_020750A0))
                        {
                            return;
                        }
                        state = 0x020BB516u;
                        break;
                    case 0x020BB516u:
                        Cycles += CPUTiming.FetchCycles(0x020BB500u, 5, true);
                        ctx.R7 = ctx.R0;
                        ctx.R0 = ctx.R5;
                        // Calls 0x020D0924 with the object pointer and the loop counter as its
                        // index.
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D0924u, 0x020BB520u, Funcs.FUN_020D0924))
                        {
                            return;
                        }
                        state = 0x020BB520u;
                        break;
                    case 0x020BB520u:
                        Cycles += CPUTiming.FetchCycles(0x020BB520u, 7, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        // The same table slot is read again, this time sign-extended, through a
                        // register offset of 16 added to table base + R6.
                        ctx.R2 = ctx.R1 + ctx.R6;
                        ctx.R1 = 16u;
                        ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                        // R0 still holds the value returned by 0x020D0924 and becomes the first
                        // argument, with the 0x020750A0 result in R2.
                        ctx.R2 = AddS(ctx, ctx.R7, 0u);
                        if (!Call(ctx, 0x020CFEECu, 0x020BB52Eu, Funcs.FUN_020CFEEC))
                        {
                            return;
                        }
                        state = 0x020BB52Eu;
                        break;
                    case 0x020BB52Eu:
                        Cycles += CPUTiming.FetchCycles(0x020BB520u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        // CompareLessOrEqual is a signed test. The loop therefore runs for 25, 26
                        // and 27, then falls through when R4 reaches 28.
                        if (CompareLessOrEqual(ctx, ctx.R4, 27u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB4FEu, true);
                            state = 0x020BB4FEu;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB520u, 1, true);
                        // The second loop runs R4 from 8 to 12, which is five passes.
                        ctx.R4 = 8u;
                        state = 0x020BB536u;
                        break;
                    case 0x020BB536u:
                        Cycles += CPUTiming.FetchCycles(0x020BB520u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020BB536u);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB536u);
                        }
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D0924u, 0x020BB53Eu, Funcs.FUN_020D0924))
                        {
                            return;
                        }
                        state = 0x020BB53Eu;
                        break;
                    case 0x020BB53Eu:
                        Cycles += CPUTiming.FetchCycles(0x020BB520u, 1, true) + CPUTiming.FetchCycles(0x020BB540u, 2, true);
                        // The value from 0x020D0924 is still in R0 and is passed on with R1 = 1.
                        ctx.R1 = MovS(ctx, 1u);
                        if (!Call(ctx, 0x020D0004u, 0x020BB544u, Funcs.FUN_020D0004))
                        {
                            return;
                        }
                        state = 0x020BB544u;
                        break;
                    case 0x020BB544u:
                        Cycles += CPUTiming.FetchCycles(0x020BB540u, 8, true);
                        // R6 = (R4 - 5) * 2 continues the halfword run of the first loop. R4 = 8
                        // gives R6 = 6 and offset 22, and R4 = 12 reaches offset 30, just after
                        // offsets 16 to 20 used for R4 = 25 to 27.
                        ctx.R0 = ctx.R4 - 5u;
                        ctx.R6 = ctx.R0 << 1;
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        // This loop uses the buffer at SP+0 instead of SP+16.
                        ctx.R0 = ctx.R13;
                        ctx.R1 = AddS(ctx, ctx.R1, ctx.R6);
                        ctx.R1 = Loads.Halfword(ctx.R1 + 16u);
                        if (!Call(ctx, 0x02035AE4u, 0x020BB554u, Funcs.FUN_02035AE4))
                        {
                            return;
                        }
                        state = 0x020BB554u;
                        break;
                    case 0x020BB554u:
                        Cycles += CPUTiming.FetchCycles(0x020BB540u, 4, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D0924u, 0x020BB55Cu, Funcs.FUN_020D0924))
                        {
                            return;
                        }
                        state = 0x020BB55Cu;
                        break;
                    case 0x020BB55Cu:
                        Cycles += CPUTiming.FetchCycles(0x020BB540u, 2, true) + CPUTiming.FetchCycles(0x020BB560u, 2, true);
                        // Here 0x020D0924 runs before 0x020750A0, the reverse of the first loop.
                        // The final call still gets the 0x020D0924 result in R0 and the 0x020750A0
                        // result in R2.
                        ctx.R7 = AddS(ctx, ctx.R0, 0u);
                        ctx.R0 = ctx.R13;
                        if (!Call(ctx, 0x020750A0u, 0x020BB564u, Funcs.FUN_020750A0))
                        {
                            return;
                        }
                        state = 0x020BB564u;
                        break;
                    case 0x020BB564u:
                        Cycles += CPUTiming.FetchCycles(0x020BB560u, 8, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R2 = ctx.R0;
                        ctx.R3 = ctx.R1 + ctx.R6;
                        ctx.R1 = 16u;
                        // Sign-extended re-read of the same slot through the register offset 16,
                        // as in the first loop.
                        ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                        ctx.R0 = AddS(ctx, ctx.R7, 0u);
                        if (!Call(ctx, 0x020CFEECu, 0x020BB574u, Funcs.FUN_020CFEEC))
                        {
                            return;
                        }
                        state = 0x020BB574u;
                        break;
                    case 0x020BB574u:
                        Cycles += CPUTiming.FetchCycles(0x020BB560u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        // The signed test keeps the loop running through R4 = 12 and exits at 13.
                        if (CompareLessOrEqual(ctx, ctx.R4, 12u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB536u, true);
                            state = 0x020BB536u;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB560u, 1, true);
                        // The third loop runs R4 from 13 to 15.
                        ctx.R4 = 13u;
                        state = 0x020BB57Cu;
                        break;
                    case 0x020BB57Cu:
                        Cycles += CPUTiming.FetchCycles(0x020BB560u, 2, true) + CPUTiming.FetchCycles(0x020BB580u, 2, true);
                        Recomp.NoteBlock(ctx, 0x020BB57Cu);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB57Cu);
                        }
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        // Calls 0x020D090C with the object pointer and the index in R4. Its R0
                        // result is passed on unchanged to 0x020D04F4.
                        if (!Call(ctx, 0x020D090Cu, 0x020BB584u, Funcs.FUN_020D090C))
                        {
                            return;
                        }
                        state = 0x020BB584u;
                        break;
                    case 0x020BB584u:
                        Cycles += CPUTiming.FetchCycles(0x020BB580u, 6, true);
                        ctx.R2 = Loads.Word(ctx.R5 + 12u);
                        // The offset is R4 * 2 + 12, so R4 = 13 reads offset 38 and R4 = 15 reads
                        // offset 42.
                        ctx.R1 = ctx.R4 << 1;
                        ctx.R1 = AddS(ctx, ctx.R2, ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R1 + 12u);
                        if (!Call(ctx, 0x020D04F4u, 0x020BB590u, Funcs.FUN_020D04F4))
                        {
                            return;
                        }
                        state = 0x020BB590u;
                        break;
                    case 0x020BB590u:
                        Cycles += CPUTiming.FetchCycles(0x020BB580u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        if (CompareLessOrEqual(ctx, ctx.R4, 15u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB57Cu, true);
                            state = 0x020BB57Cu;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB580u, 2, true);
                        // The fourth loop runs R4 from 1 to 3. R6 = 30 serves as a base offset
                        // instead of a scaled index.
                        ctx.R4 = 1u;
                        ctx.R6 = 30u;
                        state = 0x020BB59Au;
                        break;
                    case 0x020BB59Au:
                        Cycles += CPUTiming.FetchCycles(0x020BB580u, 3, true) + CPUTiming.FetchCycles(0x020BB5A0u, 1, true);
                        Recomp.NoteBlock(ctx, 0x020BB59Au);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB59Au);
                        }
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D0918u, 0x020BB5A2u, Funcs.FUN_020D0918))
                        {
                            return;
                        }
                        state = 0x020BB5A2u;
                        break;
                    case 0x020BB5A2u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5A0u, 6, true);
                        ctx.R2 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = ctx.R4 << 1;
                        ctx.R1 = AddS(ctx, ctx.R2, ctx.R1);
                        // The signed halfword is at R4 * 2 + 30, so this loop reads offsets 32, 34
                        // and 36.
                        ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
                        if (!Call(ctx, 0x020CFDA4u, 0x020BB5AEu, Funcs.FUN_020CFDA4))
                        {
                            return;
                        }
                        state = 0x020BB5AEu;
                        break;
                    case 0x020BB5AEu:
                        Cycles += CPUTiming.FetchCycles(0x020BB5A0u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        if (CompareLessOrEqual(ctx, ctx.R4, 3u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB59Au, true);
                            state = 0x020BB59Au;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB5A0u, 2, true);
                        // The fifth loop runs R4 from 4 to 6 with R6 = 36, reading offsets 44, 46
                        // and 48 through the same code shape.
                        ctx.R4 = 4u;
                        ctx.R6 = 36u;
                        state = 0x020BB5B8u;
                        break;
                    case 0x020BB5B8u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5A0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020BB5B8u);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB5B8u);
                        }
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D0918u, 0x020BB5C0u, Funcs.FUN_020D0918))
                        {
                            return;
                        }
                        state = 0x020BB5C0u;
                        break;
                    case 0x020BB5C0u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5C0u, 6, true);
                        ctx.R2 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = ctx.R4 << 1;
                        ctx.R1 = AddS(ctx, ctx.R2, ctx.R1);
                        ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
                        if (!Call(ctx, 0x020CFDA4u, 0x020BB5CCu, Funcs.FUN_020CFDA4))
                        {
                            return;
                        }
                        state = 0x020BB5CCu;
                        break;
                    case 0x020BB5CCu:
                        Cycles += CPUTiming.FetchCycles(0x020BB5C0u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        if (CompareLessOrEqual(ctx, ctx.R4, 6u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB5B8u, true);
                            state = 0x020BB5B8u;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB5C0u, 4, true);
                        // After the fifth loop, a single unlooped step with index 16 reads offset
                        // 50, the slot just before the range of the sixth loop.
                        ctx.R0 = AddS(ctx, ctx.R5, 0u);
                        ctx.R1 = MovS(ctx, 16u);
                        if (!Call(ctx, 0x020D090Cu, 0x020BB5DAu, Funcs.FUN_020D090C))
                        {
                            return;
                        }
                        state = 0x020BB5DAu;
                        break;
                    case 0x020BB5DAu:
                        Cycles += CPUTiming.FetchCycles(0x020BB5C0u, 3, true) + CPUTiming.FetchCycles(0x020BB5E0u, 1, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = Loads.Halfword(ctx.R1 + 50u);
                        if (!Call(ctx, 0x020D04F4u, 0x020BB5E2u, Funcs.FUN_020D04F4))
                        {
                            return;
                        }
                        state = 0x020BB5E2u;
                        break;
                    case 0x020BB5E2u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5E0u, 1, true);
                        // The sixth loop runs R4 from 17 to 22 at offset R4 * 2 + 18, which reads
                        // offsets 52 through 62.
                        ctx.R4 = 17u;
                        state = 0x020BB5E4u;
                        break;
                    case 0x020BB5E4u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5E0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020BB5E4u);
                        if (Cycles >= NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020BB5E4u);
                        }
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddS(ctx, ctx.R4, 0u);
                        if (!Call(ctx, 0x020D090Cu, 0x020BB5ECu, Funcs.FUN_020D090C))
                        {
                            return;
                        }
                        state = 0x020BB5ECu;
                        break;
                    case 0x020BB5ECu:
                        Cycles += CPUTiming.FetchCycles(0x020BB5E0u, 6, true);
                        ctx.R2 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = ctx.R4 << 1;
                        ctx.R1 = AddS(ctx, ctx.R2, ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R1 + 18u);
                        if (!Call(ctx, 0x020D04F4u, 0x020BB5F8u, Funcs.FUN_020D04F4))
                        {
                            return;
                        }
                        state = 0x020BB5F8u;
                        break;
                    case 0x020BB5F8u:
                        Cycles += CPUTiming.FetchCycles(0x020BB5E0u, 3, true);
                        ctx.R4 = ctx.R4 + 1u;
                        // The signed test exits when R4 reaches 23, after six passes.
                        if (CompareLessOrEqual(ctx, ctx.R4, 22u))
                        {
                            Cycles += CPUTiming.JumpCycles(0x020BB5E4u, true);
                            state = 0x020BB5E4u;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x020BB5E0u, 1, true) + CPUTiming.FetchCycles(0x020BB600u, 2, true);
                        // 0x020D093C receives only the object pointer as R0.
                        ctx.R0 = AddS(ctx, ctx.R5, 0u);
                        if (!Call(ctx, 0x020D093Cu, 0x020BB604u, Funcs.FUN_020D093C))
                        {
                            return;
                        }
                        state = 0x020BB604u;
                        break;
                    case 0x020BB604u:
                    {
                        Cycles += CPUTiming.FetchCycles(0x020BB600u, 4, true);
                        // The word at R5+16 points to an object whose first word addresses a block
                        // of code addresses. Entry +8 of that block is the call target, and it is
                        // resolved through Recomp.LookupFunc.
                        ctx.R0 = Loads.Word(ctx.R5 + 16u);
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 8u);
                        uint target = ctx.R1;
                        // Bit 0 is set in the link value so the callee returns in Thumb state to
                        // 0x020BB60C.
                        ctx.R14 = 0x020BB60Du;
                        // The branch cost depends on whether the target address has its Thumb bit
                        // set.
                        Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        ctx.R14 = 0x020BB60Du;
                        Recomp.LookupFunc(target).Invoke(ctx);
                        // On unwinding the frame is dropped unless TryResumeAt accepts 0x020BB60C.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB60Cu))
                        {
                            return;
                        }
                        state = 0x020BB60Cu;
                        break;
                    }
                    case 0x020BB60Cu:
                    {
                        // The 64 bytes of locals are released first, so R13 points back at the six
                        // saved words.
                        Cycles += 1L + CPUTiming.FetchCycles(0x020BB600u, 2, true);
                        ctx.R13 = ctx.R13 + 64u;
                        uint frame = ctx.R13;
                        // The saved words are read in the same order and at the same offsets the
                        // entry block wrote them.
                        ctx.R3 = Read32(frame);
                        ctx.R4 = Read32(frame + 4u);
                        ctx.R5 = Read32(frame + 8u);
                        ctx.R6 = Read32(frame + 12u);
                        ctx.R7 = Read32(frame + 16u);
                        // The saved R14 goes into a local rather than a register because it is the
                        // branch target, not a restored value.
                        uint popped = Read32(frame + 20u);
                        // The six consecutive loads get the same sequential-burst discount as the
                        // entry stores.
                        Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = frame + 24u;
                        Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        uint popTarget = popped & ~1u;
                        // This is the normal return, taken when the popped address equals the R14
                        // seen at entry.
                        if (popTarget == returnAddress)
                        {
                            // CPSR bit 5 is the Thumb state bit. It is rewritten from bit 0 of the
                            // return address before leaving.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 255);
                            return;
                        }
                        // A popped address that is one of this method's block heads keeps
                        // execution inside the loop instead of leaving.
                        if (popTarget is 0x020BB4FEu or 0x020BB536u or 0x020BB57Cu or 0x020BB59Au
                            or 0x020BB5B8u or 0x020BB5E4u or 0x020BB60Cu)
                        {
                            state = popTarget;
                            break;
                        }
                        // Unsigned subtraction turns this into a single comparison. Addresses from
                        // 0x020BB4BA through 0x020BB617 pass, and lower addresses wrap to large
                        // values and fail. Such a target lies inside this routine but is not a
                        // block head, so no state exists for it.
                        if (popTarget - 0x020BB4BAu < 0x15Eu)
                        {
                            throw Recomp.JumpError("FUN_020BB4B8", 0x020BB60Eu, popped);
                        }
                        // Any other address leaves the routine. The popped address is jumped to
                        // indirectly, then TailJump receives the current R14 and the entry return
                        // address.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, popped);
                        Recomp.TailJump(ctx, link, returnAddress);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 255);
                        return;
                    }
                }
            }

            // This adds like a flag-setting ADD. C is the unsigned carry, detected by the sum
            // wrapping below left, and V is signed overflow, set when both operands share a sign
            // that the result lacks. For example, 0x7FFFFFFF + 1 gives 0x80000000 with N = 1, V =
            // 1 and C = 0. With right = 0 it acts as a flag-setting move that clears C and V.
            static uint AddS(RecompContext ctx, uint left, uint right)
            {
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                return result;
            }

            // This updates only N and Z. C and V keep whatever values earlier operations left.
            static uint MovS(RecompContext ctx, uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                return value;
            }

            // This subtracts right from left for the flags and returns the signed less-or-equal
            // test, Z or N != V. For example, left 28 with right 27 gives 1, so Z = 0, N = 0, V =
            // 0 and the result is false. C is not updated.
            static bool CompareLessOrEqual(RecompContext ctx, uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                return ctx.Z || ctx.N != ctx.V;
            }

            // This models a branch-with-link to a Thumb function. It charges the branch, sets R14
            // to site + 1 so the callee sees a Thumb return address, and brackets the call with
            // the active-call stack. A true result means the caller continues at site.
            static bool Call(RecompContext ctx, uint target, uint site, Action<RecompContext> func)
            {
                Cycles += CPUTiming.JumpCycles(target, true);
                ctx.R14 = site + 1u;
                Recomp.PushActiveCall(site);
                func(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding, TryResumeAt(site) decides whether execution picks
                // up at this call's return point. A false result makes the caller return at once
                // without its epilogue.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
            }
        }
    }
}
