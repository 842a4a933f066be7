/*
 * Fills two complementary regions of a 12-row grid of 16-bit cells (32 cells, 64 bytes, per row)
 * in guest memory by running Thumb-mode ARM9 code against the register state in ctx. It first
 * calls a function whose pointer it reads from guest memory and uses the returned address as the
 * destination; it adds 0x300 bytes to that address when the incoming R0 is 2 or more (signed). Bit
 * 0 of R0 then picks the region: even fills columns 0–19 of rows 0–5 and 0–11 of rows 6–11, odd
 * fills columns 20–31 and 12–31. Each cell is copied from the same position in the grid at R1, or,
 * when R1 is zero, set to the low 16 bits of R2. Cycle costs go into Scheduler.Cycles block by
 * block, pending events are handled at each loop head, and a pending resume can enter the body at
 * one of its labelled addresses.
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
        /// Takes R0 to select the offset and column region, R1 as the source grid base or zero, and
        /// R2 as the fill value; on return R3 holds the incoming R2.
        /// </summary>
        public static void FUN_020B3BE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3BE8);
            // Caller's return address with bit 0 cleared; an exit whose popped return address
            // matches it returns plainly instead of dispatching.
            var resumeLr = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call tests one address of this
            // method and jumps to its label, so execution continues mid-body with the registers
            // already in ctx; if none matches, the body runs from the entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B3BF6))
                {
                    goto L_020B3BF6;
                }

                if (Recomp.TakePendingResume(0x020B3C02))
                {
                    goto L_020B3C02;
                }

                if (Recomp.TakePendingResume(0x020B3C0A))
                {
                    goto L_020B3C0A;
                }

                if (Recomp.TakePendingResume(0x020B3C12))
                {
                    goto L_020B3C12;
                }

                if (Recomp.TakePendingResume(0x020B3C1C))
                {
                    goto L_020B3C1C;
                }

                if (Recomp.TakePendingResume(0x020B3C1E))
                {
                    goto L_020B3C1E;
                }

                if (Recomp.TakePendingResume(0x020B3C30))
                {
                    goto L_020B3C30;
                }

                if (Recomp.TakePendingResume(0x020B3C38))
                {
                    goto L_020B3C38;
                }

                if (Recomp.TakePendingResume(0x020B3C42))
                {
                    goto L_020B3C42;
                }

                if (Recomp.TakePendingResume(0x020B3C44))
                {
                    goto L_020B3C44;
                }

                if (Recomp.TakePendingResume(0x020B3C56))
                {
                    goto L_020B3C56;
                }

                if (Recomp.TakePendingResume(0x020B3C58))
                {
                    goto L_020B3C58;
                }

                if (Recomp.TakePendingResume(0x020B3C60))
                {
                    goto L_020B3C60;
                }

                if (Recomp.TakePendingResume(0x020B3C6A))
                {
                    goto L_020B3C6A;
                }

                if (Recomp.TakePendingResume(0x020B3C6C))
                {
                    goto L_020B3C6C;
                }

                if (Recomp.TakePendingResume(0x020B3C7E))
                {
                    goto L_020B3C7E;
                }

                if (Recomp.TakePendingResume(0x020B3C86))
                {
                    goto L_020B3C86;
                }

                if (Recomp.TakePendingResume(0x020B3C90))
                {
                    goto L_020B3C90;
                }

                if (Recomp.TakePendingResume(0x020B3C92))
                {
                    goto L_020B3C92;
                }
            }

            // The fetch cost of the block is charged before the event check, so a block whose cost
            // crosses NextEvent lets HandleEvents run before the block's body.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BE0, 7, true);
            Recomp.NoteBlock(ctx, 0x020B3BE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3BE8);
            }

            // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest address;
            // both epilogues read them back in the same order.
            var sp = ctx.R13;
            var sp_state = sp - 0x18;
            Memory.Write32((uint)(sp_state + 0x0), ctx.R3);
            Memory.Write32((uint)(sp_state + 0x4), ctx.R4);
            Memory.Write32((uint)(sp_state + 0x8), ctx.R5);
            Memory.Write32((uint)(sp_state + 0xc), ctx.R6);
            Memory.Write32((uint)(sp_state + 0x10), ctx.R7);
            Memory.Write32((uint)(sp_state + 0x14), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_state, 6, true);
            ctx.R13 = sp - 0x18;
            // R5 keeps the incoming R0 across the call below; it selects the 0x300 offset and the
            // column region.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3CA4);
            // R0 becomes the word at 0x020E4330 + 0x14, used as the call target below.
            ctx.R0 = 0x020E4330;
            // Stores R2 at the new SP, over the slot that held R3; the fill loads read it from
            // there, and the epilogue pops it into R3, so the caller gets its R2 back in R3.
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R0 + 0x14);
            var u_x_4274 = ctx.R1;
            var u_y_4275 = 0u;
            var total_base2 = u_x_4274 + u_y_4275;
            // Flags from R1 + 0: N and Z reflect R1, while C and V always come out false because
            // the sum equals R1.
            ctx.N = (int)total_base2 < 0;
            ctx.Z = total_base2 == 0;
            ctx.C = total_base2 < u_x_4274;
            ctx.V = (int)((u_x_4274 ^ total_base2) & (u_y_4275 ^ total_base2)) < 0;
            // R4 holds the source grid base for the rest of the method; zero selects fill mode.
            ctx.R4 = total_base2;
            var target_0 = ctx.R0;
            // Return address 0x020B3BF6 with bit 0 set for Thumb, so the callee comes back to the
            // label just below.
            ctx.R14 = 0x020B3BF7;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
            ctx.R14 = 0x020B3BF7;
            // Calls through the looked-up target; its R0 result becomes the destination base.
            Recomp.LookupFunc(target_0)(ctx);
            // If the call is unwinding and cannot resume at the label here, the method returns at
            // once, leaving its frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3BF6))
            {
                return;
            }

L_020B3BF6: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BE0, 3, true);
            ctx.R1 = ctx.R0;
            var u_x_4276 = ctx.R5;
            var u_y_4277 = 1u;
            var base__4278 = u_x_4276 - u_y_4277;
            ctx.N = (int)base__4278 < 0;
            ctx.Z = base__4278 == 0;
            ctx.V = (int)((u_x_4276 ^ u_y_4277) & (u_x_4276 ^ base__4278)) < 0;
            // Signed R5 <= 1 skips the offset: R5 = 1 gives 0 with Z set and branches; R5 = 2
            // gives 1, no branch, so 0x300 is added.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C02, true);
                goto L_020B3C02;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BE0, 2, true) + CPUTiming.FetchCycles(0x020B3C00, 1, true);
            ctx.R0 = 0x00000003;
            // 0x300 is 768 bytes, exactly twelve 64-byte rows, so R5 >= 2 moves the destination
            // past one full grid.
            ctx.R0 = ctx.R0 << 8;
            ctx.R1 = ctx.R1 + ctx.R0;
L_020B3C02: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 3, true);
            ctx.R0 = 1;
            // Bit 0 of the incoming R0: odd goes to L_020B3C56 for columns 20–31 and 12–31, even
            // falls through to columns 0–19 and 0–11.
            var op_3293 = ctx.R0 & ctx.R5;
            ctx.Z = op_3293 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C56, true);
                goto L_020B3C56;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 1, true);
            // Row counter for rows 0–5 of the even path.
            ctx.R2 = 0x00000000;
L_020B3C0A: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 4, true);
            // Each loop head re-checks events, so long fills still let scheduled events run
            // between iterations.
            Recomp.NoteBlock(ctx, 0x020B3C0A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C0A);
            }

            // Each row is 64 bytes (32 halfwords): row 3 gives offset 192, applied to both source
            // and destination.
            ctx.R0 = ctx.R2 << 6;
            ctx.R3 = 0x00000000;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R5 = ctx.R1 + ctx.R0;
L_020B3C12: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 2, true);
            Recomp.NoteBlock(ctx, 0x020B3C12);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C12);
            }

            var u_x_4279 = ctx.R4;
            // A zero source base means fill mode; it is tested per cell, though R4 does not change
            // inside the loops.
            ctx.Z = u_x_4279 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C1C, true);
                goto L_020B3C1C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 3, true);
            // Column index times 2: column 5 is byte offset 10 within the row.
            ctx.R0 = ctx.R3 << 1;
            ctx.R6 = Loads.Halfword((uint)(ctx.R7 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C1E, true);
            goto L_020B3C1E;
L_020B3C1C: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 1, true);
            // The fill value is the R2 saved at entry; only its low 16 bits reach memory.
            ctx.R6 = Loads.Word(ctx.R13);
L_020B3C1E: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C00, 1, true) + CPUTiming.FetchCycles(0x020B3C20, 4, true);
            ctx.R0 = ctx.R3 << 1;
            // The column advances before the store, but the store uses the offset already computed
            // from the old column in R0.
            ctx.R3 = ctx.R3 + 1;
            // Writes 16 bits at destination row + column*2; in fill mode every cell of the region
            // gets the same value.
            Memory.Write16((uint)(ctx.R5 + ctx.R0), (ushort)ctx.R6);
            var u_x_4282 = ctx.R3;
            var u_y_4283 = 0x00000014u;
            var base__4284 = u_x_4282 - u_y_4283;
            ctx.N = (int)base__4284 < 0;
            ctx.V = (int)((u_x_4282 ^ u_y_4283) & (u_x_4282 ^ base__4284)) < 0;
            // Signed R3 < 20: columns 0–19 in this band.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C12, true);
                goto L_020B3C12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C20, 3, true);
            ctx.R2 = (ctx.R2 + 1);
            var u_x_4285 = ctx.R2;
            var u_y_4286 = 0x00000006u;
            var base__4287 = u_x_4285 - u_y_4286;
            ctx.N = (int)base__4287 < 0;
            ctx.V = (int)((u_x_4285 ^ u_y_4286) & (u_x_4285 ^ base__4287)) < 0;
            // Rows 0–5.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C0A, true);
                goto L_020B3C0A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C20, 1, true);
            // The second band starts at row 6 with the same 64-byte row stride.
            ctx.R2 = 0x00000006;
L_020B3C30: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C20, 4, true);
            Recomp.NoteBlock(ctx, 0x020B3C30);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C30);
            }

            ctx.R0 = ctx.R2 << 6;
            // Columns start at 0 again.
            ctx.R3 = 0x00000000;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R5 = ctx.R1 + ctx.R0;
L_020B3C38: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C20, 2, true);
            Recomp.NoteBlock(ctx, 0x020B3C38);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C38);
            }

            var u_x_4288 = ctx.R4;
            ctx.Z = u_x_4288 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C42, true);
                goto L_020B3C42;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C20, 2, true) + CPUTiming.FetchCycles(0x020B3C40, 1, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R6 = Loads.Halfword((uint)(ctx.R7 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C44, true);
            goto L_020B3C44;
L_020B3C42: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C40, 1, true);
            ctx.R6 = Loads.Word(ctx.R13);
L_020B3C44: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C40, 5, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R3 = ctx.R3 + 1;
            Memory.Write16((uint)(ctx.R5 + ctx.R0), (ushort)ctx.R6);
            var u_x_4291 = ctx.R3;
            var u_y_4292 = 0x0000000cu;
            var base__4293 = u_x_4291 - u_y_4292;
            ctx.N = (int)base__4293 < 0;
            ctx.V = (int)((u_x_4291 ^ u_y_4292) & (u_x_4291 ^ base__4293)) < 0;
            // Only 12 columns (0–11) per row in rows 6–11.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C38, true);
                goto L_020B3C38;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C40, 3, true);
            ctx.R2 = (ctx.R2 + 1);
            var u_x_4294 = ctx.R2;
            var u_y_4295 = 0x0000000cu;
            var base__4296 = u_x_4294 - u_y_4295;
            ctx.N = (int)base__4296 < 0;
            // This compare also sets Z and C; at loop exit R2 is 12, so Z and C are left set in
            // ctx on return.
            ctx.Z = base__4296 == 0;
            ctx.C = u_x_4294 >= u_y_4295;
            ctx.V = (int)((u_x_4294 ^ u_y_4295) & (u_x_4294 ^ base__4296)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C30, true);
                goto L_020B3C30;
            }

            // Epilogue: restores R3–R7 and pops the return address from the frame at SP.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3C40, 1, true);
            var sp__4297 = ctx.R13;
            var addr_4298 = (uint)sp__4297;
            // R3 receives the fill value stored at entry, not the caller's R3.
            ctx.R3 = Memory.Read32(addr_4298);
            ctx.R4 = Memory.Read32((uint)(addr_4298 + 0x4));
            ctx.R5 = Memory.Read32((uint)(addr_4298 + 0x8));
            ctx.R6 = Memory.Read32((uint)(addr_4298 + 0xc));
            ctx.R7 = Memory.Read32((uint)(addr_4298 + 0x10));
            var t_4299 = Memory.Read32((uint)(addr_4298 + 0x14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_4298, 6, false);
            // Drops the 0x18-byte frame.
            ctx.R13 = sp__4297 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_4299, (t_4299 & 1) != 0);
            {
                // Bit 0 marks Thumb; comparisons use the bare address.
                var target = t_4299 & ~1u;
                // A return to the caller's own address takes the plain return; any other address
                // is treated as an in-body branch or a jump elsewhere.
                if (target != resumeLr)
                {
                    // A popped address equal to one of this method's labels continues there
                    // directly.
                    switch (target)
                    {
                    case 0x020B3BF6:
                        goto L_020B3BF6;
                    case 0x020B3C02:
                        goto L_020B3C02;
                    case 0x020B3C0A:
                        goto L_020B3C0A;
                    case 0x020B3C12:
                        goto L_020B3C12;
                    case 0x020B3C1C:
                        goto L_020B3C1C;
                    case 0x020B3C1E:
                        goto L_020B3C1E;
                    case 0x020B3C30:
                        goto L_020B3C30;
                    case 0x020B3C38:
                        goto L_020B3C38;
                    case 0x020B3C42:
                        goto L_020B3C42;
                    case 0x020B3C44:
                        goto L_020B3C44;
                    case 0x020B3C56:
                        goto L_020B3C56;
                    case 0x020B3C58:
                        goto L_020B3C58;
                    case 0x020B3C60:
                        goto L_020B3C60;
                    case 0x020B3C6A:
                        goto L_020B3C6A;
                    case 0x020B3C6C:
                        goto L_020B3C6C;
                    case 0x020B3C7E:
                        goto L_020B3C7E;
                    case 0x020B3C86:
                        goto L_020B3C86;
                    case 0x020B3C90:
                        goto L_020B3C90;
                    case 0x020B3C92:
                        goto L_020B3C92;
                    }

                    // Unsigned range check over 0x020B3BEA to 0x020B3CA7: an address inside the
                    // body that is no label throws JumpError; addresses below 0x020B3BEA wrap to
                    // large values and go on to the indirect jump.
                    if (target - 0x020B3BEA < 0xbe)
                        throw Recomp.JumpError("FUN_020B3BE8", 0x020B3C54, t_4299);
                    var tmp_return_addr = ctx.R14;
                    // Runs code at the popped address, then TailJump gets R14 as it was before
                    // that jump, along with the caller's return address.
                    Recomp.IndirectJump(ctx, t_4299);
                    Recomp.TailJump(ctx, tmp_return_addr, resumeLr);
                }
            }

            // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address before
            // returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_4299 & 1) << 5), 0xff);
            return;
L_020B3C56: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C40, 1, true);
            // Odd path: rows 0–5 again.
            ctx.R2 = 0x00000000;
L_020B3C58: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C40, 4, true);
            Recomp.NoteBlock(ctx, 0x020B3C58);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C58);
            }

            ctx.R0 = ctx.R2 << 6;
            // Columns start at 20, the first column the even path leaves untouched in rows 0–5.
            ctx.R3 = 0x00000014;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R5 = ctx.R1 + ctx.R0;
L_020B3C60: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 2, true);
            Recomp.NoteBlock(ctx, 0x020B3C60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C60);
            }

            var u_x_4300 = ctx.R4;
            ctx.Z = u_x_4300 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C6A, true);
                goto L_020B3C6A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 3, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R6 = Loads.Halfword((uint)(ctx.R7 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C6C, true);
            goto L_020B3C6C;
L_020B3C6A: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 1, true);
            ctx.R6 = Loads.Word(ctx.R13);
L_020B3C6C: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 5, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R3 = ctx.R3 + 1;
            Memory.Write16((uint)(ctx.R5 + ctx.R0), (ushort)ctx.R6);
            var u_x_4306 = ctx.R3;
            var u_y_4307 = 0x00000020u;
            var base__4308 = u_x_4306 - u_y_4307;
            ctx.N = (int)base__4308 < 0;
            ctx.V = (int)((u_x_4306 ^ u_y_4307) & (u_x_4306 ^ base__4308)) < 0;
            // Columns 20–31: twelve cells per row.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C60, true);
                goto L_020B3C60;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 3, true);
            ctx.R2 = (ctx.R2 + 1);
            var u_x_4309 = ctx.R2;
            var u_y_4310 = 0x00000006u;
            var base__4311 = u_x_4309 - u_y_4310;
            ctx.N = (int)base__4311 < 0;
            ctx.V = (int)((u_x_4309 ^ u_y_4310) & (u_x_4309 ^ base__4311)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C58, true);
                goto L_020B3C58;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 1, true);
            ctx.R2 = 0x00000006;
L_020B3C7E: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C60, 1, true) + CPUTiming.FetchCycles(0x020B3C80, 3, true);
            Recomp.NoteBlock(ctx, 0x020B3C7E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C7E);
            }

            ctx.R0 = ctx.R2 << 6;
            // Columns 12–31 in rows 6–11, the complement of the even path's 0–11.
            ctx.R3 = 0x0000000c;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R5 = ctx.R1 + ctx.R0;
L_020B3C86: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C80, 2, true);
            Recomp.NoteBlock(ctx, 0x020B3C86);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020B3C86);
            }

            var u_x_4312 = ctx.R4;
            ctx.Z = u_x_4312 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C90, true);
                goto L_020B3C90;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C80, 3, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R6 = Loads.Halfword((uint)(ctx.R7 + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C92, true);
            goto L_020B3C92;
L_020B3C90: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C80, 1, true);
            ctx.R6 = Loads.Word(ctx.R13);
L_020B3C92: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C80, 5, true);
            ctx.R0 = ctx.R3 << 1;
            ctx.R3 = ctx.R3 + 1;
            Memory.Write16((uint)(ctx.R5 + ctx.R0), (ushort)ctx.R6);
            var u_x_4318 = ctx.R3;
            var u_y_4319 = 0x00000020u;
            var base__4320 = u_x_4318 - u_y_4319;
            ctx.N = (int)base__4320 < 0;
            ctx.V = (int)((u_x_4318 ^ u_y_4319) & (u_x_4318 ^ base__4320)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C86, true);
                goto L_020B3C86;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3C80, 2, true) + CPUTiming.FetchCycles(0x020B3CA0, 1, true);
            ctx.R2 = (ctx.R2 + 1);
            var u_x_4321 = ctx.R2;
            var u_y_4322 = 0x0000000cu;
            var base__4323 = u_x_4321 - u_y_4322;
            ctx.N = (int)base__4323 < 0;
            // As in the even path, Z and C stay set on exit since R2 ends at 12.
            ctx.Z = base__4323 == 0;
            ctx.C = u_x_4321 >= u_y_4322;
            ctx.V = (int)((u_x_4321 ^ u_y_4322) & (u_x_4321 ^ base__4323)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3C7E, true);
                goto L_020B3C7E;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3CA0, 1, true);
            var sp__4336 = ctx.R13;
            var addr_4337 = (uint)sp__4336;
            ctx.R3 = Memory.Read32(addr_4337);
            ctx.R4 = Memory.Read32((uint)(addr_4337 + 0x4));
            ctx.R5 = Memory.Read32((uint)(addr_4337 + 0x8));
            ctx.R6 = Memory.Read32((uint)(addr_4337 + 0xc));
            ctx.R7 = Memory.Read32((uint)(addr_4337 + 0x10));
            var t_4338 = Memory.Read32((uint)(addr_4337 + 0x14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_4337, 6, false);
            ctx.R13 = sp__4336 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_4338, (t_4338 & 1) != 0);
            {
                // Same exit dispatch as the even path, with its own JumpError site.
                var target = t_4338 & ~1u;
                if (target != resumeLr)
                {
                    switch (target)
                    {
                    case 0x020B3BF6:
                        goto L_020B3BF6;
                    case 0x020B3C02:
                        goto L_020B3C02;
                    case 0x020B3C0A:
                        goto L_020B3C0A;
                    case 0x020B3C12:
                        goto L_020B3C12;
                    case 0x020B3C1C:
                        goto L_020B3C1C;
                    case 0x020B3C1E:
                        goto L_020B3C1E;
                    case 0x020B3C30:
                        goto L_020B3C30;
                    case 0x020B3C38:
                        goto L_020B3C38;
                    case 0x020B3C42:
                        goto L_020B3C42;
                    case 0x020B3C44:
                        goto L_020B3C44;
                    case 0x020B3C56:
                        goto L_020B3C56;
                    case 0x020B3C58:
                        goto L_020B3C58;
                    case 0x020B3C60:
                        goto L_020B3C60;
                    case 0x020B3C6A:
                        goto L_020B3C6A;
                    case 0x020B3C6C:
                        goto L_020B3C6C;
                    case 0x020B3C7E:
                        goto L_020B3C7E;
                    case 0x020B3C86:
                        goto L_020B3C86;
                    case 0x020B3C90:
                        goto L_020B3C90;
                    case 0x020B3C92:
                        goto L_020B3C92;
                    }

                    if (target - 0x020B3BEA < 0xbe)
                        throw Recomp.JumpError("FUN_020B3BE8", 0x020B3CA2, t_4338);
                    var tmp_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, t_4338);
                    Recomp.TailJump(ctx, tmp_return_addr, resumeLr);
                }
            }

            // This path ends the method after the CPSR update rather than with an explicit return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_4338 & 1) << 5), 0xff);
        }
    }
}
