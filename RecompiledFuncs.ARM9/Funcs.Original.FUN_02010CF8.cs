/*
 * Scans a run of 16-bit values in emulated memory and packs what it finds into a 16-byte record,
 * running as an ARM9 routine over the RecompContext registers. The routine reads R0 as the address
 * two bytes before the first value it examines. It reads R1 as the address of a word holding a
 * read cursor, which it advances by 4 each time a value of 42 asks for a number from memory. It
 * reads R2 as the destination of the finished record. The record is built in a stack frame in
 * stages: a flag loop, a width, an optional precision after a value of 46, a size code and a final
 * classifier. It is then copied to the destination, and R0 returns the address just past the last
 * value examined. Every block adds its cost to Scheduler.Cycles, and loop heads give HandleEvents
 * a chance to run.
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
        /// Register contract as the code uses it: R4 to R7 are saved and restored, R1 to R3 and R12
        /// come back overwritten, and R14 is never written here. CPSR bit 5 is set from bit 0 of
        /// R14 on a normal return. Every guest address below is written in decimal and equals the
        /// hex label of the same value, so 33623346 is L_0x02010d32.
        /// </summary>
        public static void FUN_02010CF8(RecompContext ctx)
        {
            // 33623288 is this routine's start address, which the method name gives in hex.
            Recomp.NoteEntry(33623288u);
            // The return address captured at entry, with bit 0 cleared. Each exit compares the
            // current R14 against it to choose between a plain return and a jump elsewhere.
            uint r14Callee = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each candidate address is offered in turn to
            // TakePendingResume. The first one it accepts picks the label to continue at; for
            // example, 33623350 resumes at L_0x02010d36, the flag loop head. If none is accepted,
            // execution starts at the prologue below. Each address here also appears, with the
            // same label, in the three return switches, so a new label needs an entry in all four
            // places.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33623346u))
                {
                    goto L_0x02010d32;
                }
                if (Recomp.TakePendingResume(33623350u))
                {
                    goto L_0x02010d36;
                }
                if (Recomp.TakePendingResume(33623374u))
                {
                    goto L_0x02010d4e;
                }
                if (Recomp.TakePendingResume(33623390u))
                {
                    goto L_0x02010d5e;
                }
                if (Recomp.TakePendingResume(33623394u))
                {
                    goto L_0x02010d62;
                }
                if (Recomp.TakePendingResume(33623398u))
                {
                    goto L_0x02010d66;
                }
                if (Recomp.TakePendingResume(33623410u))
                {
                    goto L_0x02010d72;
                }
                if (Recomp.TakePendingResume(33623414u))
                {
                    goto L_0x02010d76;
                }
                if (Recomp.TakePendingResume(33623426u))
                {
                    goto L_0x02010d82;
                }
                if (Recomp.TakePendingResume(33623428u))
                {
                    goto L_0x02010d84;
                }
                if (Recomp.TakePendingResume(33623438u))
                {
                    goto L_0x02010d8e;
                }
                if (Recomp.TakePendingResume(33623472u))
                {
                    goto L_0x02010db0;
                }
                if (Recomp.TakePendingResume(33623478u))
                {
                    goto L_0x02010db6;
                }
                if (Recomp.TakePendingResume(33623486u))
                {
                    goto L_0x02010dbe;
                }
                if (Recomp.TakePendingResume(33623502u))
                {
                    goto L_0x02010dce;
                }
                if (Recomp.TakePendingResume(33623514u))
                {
                    goto L_0x02010dda;
                }
                if (Recomp.TakePendingResume(33623516u))
                {
                    goto L_0x02010ddc;
                }
                if (Recomp.TakePendingResume(33623520u))
                {
                    goto L_0x02010de0;
                }
                if (Recomp.TakePendingResume(33623552u))
                {
                    goto L_0x02010e00;
                }
                if (Recomp.TakePendingResume(33623592u))
                {
                    goto L_0x02010e28;
                }
                if (Recomp.TakePendingResume(33623598u))
                {
                    goto L_0x02010e2e;
                }
                if (Recomp.TakePendingResume(33623604u))
                {
                    goto L_0x02010e34;
                }
                if (Recomp.TakePendingResume(33623620u))
                {
                    goto L_0x02010e44;
                }
                if (Recomp.TakePendingResume(33623634u))
                {
                    goto L_0x02010e52;
                }
                if (Recomp.TakePendingResume(33623636u))
                {
                    goto L_0x02010e54;
                }
                if (Recomp.TakePendingResume(33623640u))
                {
                    goto L_0x02010e58;
                }
                if (Recomp.TakePendingResume(33623662u))
                {
                    goto L_0x02010e6e;
                }
                if (Recomp.TakePendingResume(33623668u))
                {
                    goto L_0x02010e74;
                }
                if (Recomp.TakePendingResume(33623676u))
                {
                    goto L_0x02010e7c;
                }
                if (Recomp.TakePendingResume(33623682u))
                {
                    goto L_0x02010e82;
                }
                if (Recomp.TakePendingResume(33623694u))
                {
                    goto L_0x02010e8e;
                }
                if (Recomp.TakePendingResume(33623700u))
                {
                    goto L_0x02010e94;
                }
                if (Recomp.TakePendingResume(33623716u))
                {
                    goto L_0x02010ea4;
                }
                if (Recomp.TakePendingResume(33623718u))
                {
                    goto L_0x02010ea6;
                }
                if (Recomp.TakePendingResume(33623722u))
                {
                    goto L_0x02010eaa;
                }
                if (Recomp.TakePendingResume(33623726u))
                {
                    goto L_0x02010eae;
                }
                if (Recomp.TakePendingResume(33623730u))
                {
                    goto L_0x02010eb2;
                }
                if (Recomp.TakePendingResume(33623734u))
                {
                    goto L_0x02010eb6;
                }
                if (Recomp.TakePendingResume(33623736u))
                {
                    goto L_0x02010eb8;
                }
                if (Recomp.TakePendingResume(33623744u))
                {
                    goto L_0x02010ec0;
                }
                if (Recomp.TakePendingResume(33623788u))
                {
                    goto L_0x02010eec;
                }
                if (Recomp.TakePendingResume(33623792u))
                {
                    goto L_0x02010ef0;
                }
                if (Recomp.TakePendingResume(33623794u))
                {
                    goto L_0x02010ef2;
                }
                if (Recomp.TakePendingResume(33623802u))
                {
                    goto L_0x02010efa;
                }
                if (Recomp.TakePendingResume(33623810u))
                {
                    goto L_0x02010f02;
                }
                if (Recomp.TakePendingResume(33623864u))
                {
                    goto L_0x02010f38;
                }
                if (Recomp.TakePendingResume(33623874u))
                {
                    goto L_0x02010f42;
                }
                if (Recomp.TakePendingResume(33623882u))
                {
                    goto L_0x02010f4a;
                }
                if (Recomp.TakePendingResume(33623886u))
                {
                    goto L_0x02010f4e;
                }
                if (Recomp.TakePendingResume(33623898u))
                {
                    goto L_0x02010f5a;
                }
                if (Recomp.TakePendingResume(33623920u))
                {
                    goto L_0x02010f70;
                }
                if (Recomp.TakePendingResume(33623922u))
                {
                    goto L_0x02010f72;
                }
                if (Recomp.TakePendingResume(33623930u))
                {
                    goto L_0x02010f7a;
                }
                if (Recomp.TakePendingResume(33623940u))
                {
                    goto L_0x02010f84;
                }
                if (Recomp.TakePendingResume(33623966u))
                {
                    goto L_0x02010f9e;
                }
                if (Recomp.TakePendingResume(33623968u))
                {
                    goto L_0x02010fa0;
                }
                if (Recomp.TakePendingResume(33623978u))
                {
                    goto L_0x02010faa;
                }
                if (Recomp.TakePendingResume(33624004u))
                {
                    goto L_0x02010fc4;
                }
                if (Recomp.TakePendingResume(33624006u))
                {
                    goto L_0x02010fc6;
                }
                if (Recomp.TakePendingResume(33624012u))
                {
                    goto L_0x02010fcc;
                }
                if (Recomp.TakePendingResume(33624016u))
                {
                    goto L_0x02010fd0;
                }
                if (Recomp.TakePendingResume(33624032u))
                {
                    goto L_0x02010fe0;
                }
                if (Recomp.TakePendingResume(33624038u))
                {
                    goto L_0x02010fe6;
                }
                if (Recomp.TakePendingResume(33624040u))
                {
                    goto L_0x02010fe8;
                }
                if (Recomp.TakePendingResume(33624044u))
                {
                    goto L_0x02010fec;
                }
                if (Recomp.TakePendingResume(33624054u))
                {
                    goto L_0x02010ff6;
                }
                if (Recomp.TakePendingResume(33624056u))
                {
                    goto L_0x02010ff8;
                }
                if (Recomp.TakePendingResume(33624064u))
                {
                    goto L_0x02011000;
                }
                if (Recomp.TakePendingResume(33624070u))
                {
                    goto L_0x02011006;
                }
                if (Recomp.TakePendingResume(33624080u))
                {
                    goto L_0x02011010;
                }
                if (Recomp.TakePendingResume(33624084u))
                {
                    goto L_0x02011014;
                }
            }
            // Charges the fetch cost of the opening straight-line block. It then checks for due
            // events before any register or memory state is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623264u, 4, true) + CPUTiming.FetchCycles(33623296u, 15, true);
            Recomp.NoteBlock(ctx, 33623288u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623288u);
            // Pushes R4 to R7 as a 16-byte block below SP, lowest register at the lowest address.
            // The four-word loads in every exit read them back from the same offsets.
            uint temp_r0_save = ctx.R13;
            uint temp_r0_2 = temp_r0_save - 16u;
            Memory.Write32(temp_r0_2, ctx.R4);
            Memory.Write32(temp_r0_2 + 4u, ctx.R5);
            Memory.Write32(temp_r0_2 + 8u, ctx.R6);
            Memory.Write32(temp_r0_2 + 12u, ctx.R7);
            // Each multi-word transfer first charges its accesses and then subtracts
            // SequentialSaving for its base, word count and direction. Stores pass true and loads
            // pass false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r0_2, 4, true);
            ctx.R13 = temp_r0_save - 16u;
            // Reserves 16 more bytes for the working record, addressed by R13 from here on. Bytes
            // 0 to 4 are one-byte fields, the halfword at 6 receives a value, and the words at 8
            // and 12 hold numbers.
            ctx.R13 -= 16;
            // Moves the incoming R0 into R3 and the incoming R1 into R12. This frees R0 and R1 to
            // be scratch registers for the byte stores that follow.
            ctx.R3 = ctx.R0;
            ctx.R12 = ctx.R1;
            // Byte 0 starts at 1 and bytes 1 to 4 start at 0. Later steps only overwrite these
            // bytes, so any field that no input value touches keeps its starting value in the
            // output.
            ctx.R1 = 1u;
            ctx.R0 = ctx.R13;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R1 = 0u;
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 4u, (byte)ctx.R1);
            // R6 holds the destination for the two 8-byte copies at exit and is advanced by them.
            // That is why R6 is part of the saved block.
            ctx.R6 = ctx.R2;
            // Words 8 and 12 start at 0. The width step fills word 8 and the precision step fills
            // word 12, either by accumulating digits or by fetching through the cursor.
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            // The first value examined sits 2 bytes past the incoming R0. From here on, R2 holds
            // the address of whichever halfword is currently in R1, so R2 plus 2 is always the
            // next one.
            ctx.R1 = Loads.Halfword(ctx.R3 + 2u);
            ctx.R2 = ctx.R3 + 2u;
            // A first value of 37 takes a short exit. It is stored in the halfword at 6, the
            // starting record is copied out, and R0 returns the incoming R0 plus 4. Any other
            // value charges a taken branch and leaves this block for the flag loop at
            // L_0x02010d32.
            ctx.Z = (ctx.R1 - 37u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623346u, true);
            }
            else
            {
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33623296u, 1, true) + CPUTiming.FetchCycles(33623328u, 9, true);
            ctx.R3 = ctx.R13;
            // R0 still addresses the record here, because it was set from R13 before the byte
            // stores and has not changed since.
            Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
            // Copies the record to the destination as two pairs of words. R3 walks the record and
            // R6 walks the destination, while R0 and R1 carry the data and lose their previous
            // contents.
            uint temp_r3 = ctx.R3;
            uint temp_r1 = temp_r3;
            ctx.R0 = Memory.Read32(temp_r1);
            ctx.R1 = Memory.Read32(temp_r1 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r1, 2, false);
            ctx.R3 = temp_r3 + 8u;
            uint temp_r4_4 = ctx.R6;
            uint temp_ip_2 = temp_r4_4;
            Memory.Write32(temp_ip_2, ctx.R0);
            Memory.Write32(temp_ip_2 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_2, 2, true);
            ctx.R6 = temp_r4_4 + 8u;
            uint temp_r1_2 = ctx.R3;
            uint temp_ip_3 = temp_r1_2;
            ctx.R0 = Memory.Read32(temp_ip_3);
            ctx.R1 = Memory.Read32(temp_ip_3 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_3, 2, false);
            ctx.R3 = temp_r1_2 + 8u;
            uint temp_r4_5 = ctx.R6;
            uint temp_ip_4 = temp_r4_5;
            Memory.Write32(temp_ip_4, ctx.R0);
            Memory.Write32(temp_ip_4 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_4, 2, true);
            ctx.R6 = temp_r4_5 + 8u;
            // Drops the working record. R0 then gets R2 plus 2 with full add flags, which points
            // at the halfword after the 37 that was examined.
            ctx.R13 += 16;
            uint add_rn = ctx.R2;
            uint add_op = 2u;
            uint add_result = add_rn + add_op;
            ctx.N = (System.Int32)(add_result) < 0; ctx.Z = add_result == 0; ctx.C = add_result < add_rn; ctx.V = (System.Int32)((add_rn ^ add_result) & (add_op ^ add_result)) < 0;
            ctx.R0 = add_result;
            // Pops R4 to R7 from the block the prologue pushed. This returns R6 to its entry value
            // after the copy advanced it by 16.
            uint temp_r3_5 = ctx.R13;
            uint temp_r2_3 = temp_r3_5;
            ctx.R4 = Memory.Read32(temp_r2_3);
            ctx.R5 = Memory.Read32(temp_r2_3 + 4u);
            ctx.R6 = Memory.Read32(temp_r2_3 + 8u);
            ctx.R7 = Memory.Read32(temp_r2_3 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r2_3, 4, false);
            ctx.R13 = temp_r3_5 + 16u;
            // Return dispatch. If R14 still equals the entry value, the method returns normally.
            // Otherwise, a target that matches a label in this routine continues there. An
            // unmatched target within the routine's span throws JumpError with this exit's
            // location. Any other target goes to IndirectJump and then TailJump.
            uint target_r14_store = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_r14_store, (target_r14_store & 1) != 0);
            if ((target_r14_store & 0xFFFFFFFE) != r14Callee)
            {
                switch (target_r14_store & 0xFFFFFFFE)
                {
                case 33623346u: goto L_0x02010d32;
                case 33623350u: goto L_0x02010d36;
                case 33623374u: goto L_0x02010d4e;
                case 33623390u: goto L_0x02010d5e;
                case 33623394u: goto L_0x02010d62;
                case 33623398u: goto L_0x02010d66;
                case 33623410u: goto L_0x02010d72;
                case 33623414u: goto L_0x02010d76;
                case 33623426u: goto L_0x02010d82;
                case 33623428u: goto L_0x02010d84;
                case 33623438u: goto L_0x02010d8e;
                case 33623472u: goto L_0x02010db0;
                case 33623478u: goto L_0x02010db6;
                case 33623486u: goto L_0x02010dbe;
                case 33623502u: goto L_0x02010dce;
                case 33623514u: goto L_0x02010dda;
                case 33623516u: goto L_0x02010ddc;
                case 33623520u: goto L_0x02010de0;
                case 33623552u: goto L_0x02010e00;
                case 33623592u: goto L_0x02010e28;
                case 33623598u: goto L_0x02010e2e;
                case 33623604u: goto L_0x02010e34;
                case 33623620u: goto L_0x02010e44;
                case 33623634u: goto L_0x02010e52;
                case 33623636u: goto L_0x02010e54;
                case 33623640u: goto L_0x02010e58;
                case 33623662u: goto L_0x02010e6e;
                case 33623668u: goto L_0x02010e74;
                case 33623676u: goto L_0x02010e7c;
                case 33623682u: goto L_0x02010e82;
                case 33623694u: goto L_0x02010e8e;
                case 33623700u: goto L_0x02010e94;
                case 33623716u: goto L_0x02010ea4;
                case 33623718u: goto L_0x02010ea6;
                case 33623722u: goto L_0x02010eaa;
                case 33623726u: goto L_0x02010eae;
                case 33623730u: goto L_0x02010eb2;
                case 33623734u: goto L_0x02010eb6;
                case 33623736u: goto L_0x02010eb8;
                case 33623744u: goto L_0x02010ec0;
                case 33623788u: goto L_0x02010eec;
                case 33623792u: goto L_0x02010ef0;
                case 33623794u: goto L_0x02010ef2;
                case 33623802u: goto L_0x02010efa;
                case 33623810u: goto L_0x02010f02;
                case 33623864u: goto L_0x02010f38;
                case 33623874u: goto L_0x02010f42;
                case 33623882u: goto L_0x02010f4a;
                case 33623886u: goto L_0x02010f4e;
                case 33623898u: goto L_0x02010f5a;
                case 33623920u: goto L_0x02010f70;
                case 33623922u: goto L_0x02010f72;
                case 33623930u: goto L_0x02010f7a;
                case 33623940u: goto L_0x02010f84;
                case 33623966u: goto L_0x02010f9e;
                case 33623968u: goto L_0x02010fa0;
                case 33623978u: goto L_0x02010faa;
                case 33624004u: goto L_0x02010fc4;
                case 33624006u: goto L_0x02010fc6;
                case 33624012u: goto L_0x02010fcc;
                case 33624016u: goto L_0x02010fd0;
                case 33624032u: goto L_0x02010fe0;
                case 33624038u: goto L_0x02010fe6;
                case 33624040u: goto L_0x02010fe8;
                case 33624044u: goto L_0x02010fec;
                case 33624054u: goto L_0x02010ff6;
                case 33624056u: goto L_0x02010ff8;
                case 33624064u: goto L_0x02011000;
                case 33624070u: goto L_0x02011006;
                case 33624080u: goto L_0x02011010;
                case 33624084u: goto L_0x02011014;
                }
                // The subtraction is unsigned, so a target below 33623290 wraps to a very large
                // value and fails the test. Only targets from 33623290 up to 33624115 (the start
                // plus 2, then 826 bytes) reach the throw.
                if ((target_r14_store & 0xFFFFFFFE) - 33623290u < 826u)
                {
                    throw Recomp.JumpError("FUN_02010CF8", 0x02010D30, target_r14_store);
                }
                // For a target outside the routine, the R14 read just before IndirectJump is
                // handed to TailJump together with the entry return address.
                uint r14Tail = ctx.R14;
                Recomp.IndirectJump(ctx, target_r14_store);
                Recomp.TailJump(ctx, r14Tail, r14Callee);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the T bit, so the state after return matches
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
            return;
            }
            // Flag loop setup. R7 holds the byte value 0 and R5 the byte value 1 for the stores
            // below. R3 is reloaded from R5 on every pass and serves as the keep-going flag.
            L_0x02010d32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623328u, 2, true);
            ctx.R7 = 0u;
            ctx.R5 = 1u;
            // Flag loop head. Values 45, 43, 32, 35 and 48 each update one record byte and
            // continue. Any other value clears R3 and ends the loop with R1 still holding that
            // value, so the width step examines it again.
            L_0x02010d36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623328u, 3, true);
            Recomp.NoteBlock(ctx, 33623350u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623350u);
            ctx.R3 = ctx.R5;
            // Signed compare with 43. N equal to V with Z clear means greater, which sends 44 and
            // above to L_0x02010d4e. Equality then lands on L_0x02010d62, and smaller values fall
            // through to the checks below.
            uint local_rn = ctx.R1;
            uint operand2 = 43u;
            uint local_result = local_rn - operand2;
            ctx.N = (System.Int32)(local_result) < 0; ctx.Z = local_result == 0; ctx.V = (System.Int32)((local_rn ^ operand2) & (local_rn ^ local_result)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623374u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623328u, 1, true);
            // At this point Z is set exactly when the value was 43, because values greater than 43
            // have already left.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623394u, true);
                goto L_0x02010d62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623328u, 1, true) + CPUTiming.FetchCycles(33623360u, 1, true);
            // Below 43, values above 35 stop the loop. The next test stops anything below 32.
            uint local_rn_18 = ctx.R1;
            uint operand2_21 = 35u;
            uint local_result_19 = local_rn_18 - operand2_21;
            ctx.N = (System.Int32)(local_result_19) < 0; ctx.Z = local_result_19 == 0; ctx.V = (System.Int32)((local_rn_18 ^ operand2_21) & (local_rn_18 ^ local_result_19)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
                goto L_0x02010d82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 2, true);
            uint local_rn_1 = ctx.R1;
            uint operand2_3 = 32u;
            uint local_result_3 = local_rn_1 - operand2_3;
            ctx.N = (System.Int32)(local_result_3) < 0; ctx.Z = local_result_3 == 0; ctx.V = (System.Int32)((local_rn_1 ^ operand2_3) & (local_rn_1 ^ local_result_3)) < 0;
            // N unequal to V means the value is below 32, so the loop stops.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
                goto L_0x02010d82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 1, true);
            // Exactly 32 goes to its handler. Only 33, 34 and 35 remain after this test.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623398u, true);
                goto L_0x02010d66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 2, true);
            // Of the remaining values only 35 has a handler; 33 and 34 fall through to the stop.
            ctx.Z = (ctx.R1 - 35u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623410u, true);
                goto L_0x02010d72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
            goto L_0x02010d82;
            }
            // Above 43, values above 48 stop the loop. Values below 45 (only 44 can reach here)
            // also stop it.
            L_0x02010d4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 2, true);
            uint local_rn_13 = ctx.R1;
            uint operand2_15 = 48u;
            uint local_result_13 = local_rn_13 - operand2_15;
            ctx.N = (System.Int32)(local_result_13) < 0; ctx.Z = local_result_13 == 0; ctx.V = (System.Int32)((local_rn_13 ^ operand2_15) & (local_rn_13 ^ local_result_13)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
                goto L_0x02010d82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 2, true);
            uint local_rn_15 = ctx.R1;
            uint operand2_17 = 45u;
            uint local_result_15 = local_rn_15 - operand2_17;
            ctx.N = (System.Int32)(local_result_15) < 0; ctx.Z = local_result_15 == 0; ctx.V = (System.Int32)((local_rn_15 ^ operand2_17) & (local_rn_15 ^ local_result_15)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
                goto L_0x02010d82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 1, true);
            // Exactly 45 goes to its handler. Then 48 is matched, and 46 and 47 stop the loop.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623390u, true);
                goto L_0x02010d5e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 2, true);
            ctx.Z = (ctx.R1 - 48u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623414u, true);
                goto L_0x02010d76;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623426u, true);
            goto L_0x02010d82;
            // A value of 45 clears byte 0 whatever it held before.
            L_0x02010d5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623360u, 1, true) + CPUTiming.FetchCycles(33623392u, 1, true);
            Memory.Write8(ctx.R0, (byte)ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
            goto L_0x02010d84;
            // A value of 43 sets byte 1 to 1 whatever it held before.
            L_0x02010d62:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 2, true);
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
            goto L_0x02010d84;
            // A value of 32 sets byte 1 to 2 only when byte 1 is not already 1, so 43 wins in
            // either order. With 32 then 43, byte 1 goes 0, 2, 1. With 43 then 32, it goes 0, 1
            // and stays 1.
            L_0x02010d66:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 3, true);
            ctx.R4 = Memory.Read8(ctx.R0 + 1u);
            ctx.Z = (ctx.R4 - 1u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
                goto L_0x02010d84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 3, true);
            ctx.R4 = 2u;
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
            goto L_0x02010d84;
            // A value of 35 sets byte 3 to 1; repeats have no further effect.
            L_0x02010d72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 2, true);
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
            goto L_0x02010d84;
            // A value of 48 sets byte 0 to 2 only while byte 0 is nonzero, so 45 wins in either
            // order. With 48 then 45, byte 0 goes 1, 2, 0. With 45 then 48, it goes 1, 0 and stays
            // 0.
            L_0x02010d76:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 3, true);
            ctx.R4 = Memory.Read8(ctx.R0);
            ctx.Z = (ctx.R4) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
                goto L_0x02010d84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623392u, 2, true) + CPUTiming.FetchCycles(33623424u, 1, true);
            ctx.R4 = 2u;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623428u, true);
            goto L_0x02010d84;
            // An unhandled value clears the keep-going flag. This is the only way the loop ends.
            L_0x02010d82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623424u, 1, true);
            ctx.R3 = 0u;
            // Loop tail. With R3 nonzero, the next halfword is loaded and the loop repeats. With
            // R3 zero, control goes on to the width step without advancing R2, so the value that
            // stopped the loop is examined again.
            L_0x02010d84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623424u, 2, true);
            ctx.Z = ctx.R3 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623438u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623424u, 3, true);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623350u, true);
            goto L_0x02010d36;
            }
            // Width step. R0 is pointed back at the record. A value of 42 takes the width from
            // memory through the cursor. Any other value goes to the digit loop at L_0x02010db6,
            // which may accept no digits and leave word 8 at 0.
            L_0x02010d8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623424u, 3, true);
            ctx.R0 = ctx.R13;
            ctx.Z = (ctx.R1 - 42u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623478u, true);
                goto L_0x02010db6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623424u, 6, true) + CPUTiming.FetchCycles(33623456u, 4, true);
            // Cursor fetch: loads the cursor word at R12, writes it back plus 4, and loads the
            // word at the old cursor. With a cursor of 4096, the word at 4096 becomes the width
            // and the stored cursor becomes 4100.
            ctx.R1 = ctx.R12;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = ctx.R1 + 4u;
            ctx.R1 = ctx.R12;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R3 - 4u;
            ctx.R3 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R13 + 8u, ctx.R3);
            // Only N and V are set, because subtracting 0 cannot overflow. N unequal to V
            // therefore means the fetched word is negative as a signed value.
            uint local_rn_2 = ctx.R3;
            uint operand2_4 = 0u;
            uint local_result_4 = local_rn_2 - operand2_4;
            ctx.N = (System.Int32)(local_result_4) < 0; ctx.V = (System.Int32)((local_rn_2 ^ operand2_4) & (local_rn_2 ^ local_result_4)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623472u, true);
            }
            else
            {
            // A negative fetched width clears byte 0 and is stored negated, so -7 becomes 7 with
            // byte 0 at 0. This is the same effect on byte 0 as a 45 in the flag loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623456u, 4, true);
            ctx.R1 = 0u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = 0u - ctx.R3;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            }
            // Steps past the 42 and goes straight to the width limit check, so digits right after
            // a 42 are not added to the width.
            L_0x02010db0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623456u, 3, true);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623520u, true);
            goto L_0x02010de0;
            // Digit loop setup. R4 holds a table address, read as a literal word (charged at
            // 33624104), R7 holds the mask 8 and R5 the multiplier 10.
            L_0x02010db6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623456u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624104u);
            ctx.R4 = 34481420u;
            ctx.R7 = 8u;
            ctx.R5 = 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623502u, true);
            goto L_0x02010dce;
            // Accumulates one digit: word 8 becomes word 8 times 10 plus the value minus 48, then
            // the next halfword is loaded. Starting from 12 with a value of 55, this gives 12 * 10
            // + 7 = 127. The arithmetic is plain 32-bit and wraps on overflow.
            L_0x02010dbe:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623456u, 1, true) + CPUTiming.FetchCycles(33623488u, 7, true);
            Recomp.NoteBlock(ctx, 33623486u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623486u);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R1 - 48u;
            ctx.R3 = ctx.R0;
            uint result = ctx.R5 * ctx.R3;
            ctx.R3 = result;
            ctx.R0 = ctx.R1 + ctx.R3;
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // Digit test. A value of 128 or more counts as a non-digit without reading the table.
            // A smaller value reads the table halfword at R4 plus twice the value and continues
            // only if that entry has bit 3 set.
            L_0x02010dce:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623488u, 2, true);
            uint local_rn_3 = ctx.R1;
            uint operand2_5 = 128u;
            ctx.C = local_rn_3 >= operand2_5;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623514u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623488u, 4, true);
            ctx.R0 = ctx.R1 << 1;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623516u, true);
            goto L_0x02010ddc;
            }
            L_0x02010dda:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623488u, 1, true);
            ctx.R0 = 0u;
            // A nonzero test result loops back to accumulate. A zero result falls into the width
            // limit check.
            L_0x02010ddc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623488u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623486u, true);
                goto L_0x02010dbe;
            }
            // Width limit. R3 becomes the record base from here to the end, and 509 is loaded as a
            // literal word charged at 33624108.
            L_0x02010de0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623520u, 5, true);
            ctx.R4 = Loads.Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624108u);
            ctx.R0 = 509u;
            ctx.R3 = ctx.R13;
            uint local_rn_4 = ctx.R4;
            uint operand2_6 = ctx.R0;
            uint local_result_5 = local_rn_4 - operand2_6;
            ctx.N = (System.Int32)(local_result_5) < 0; ctx.Z = local_result_5 == 0; ctx.V = (System.Int32)((local_rn_4 ^ operand2_6) & (local_rn_4 ^ local_result_5)) < 0;
            // The comparison is signed: Z set, or N unequal to V, means the width is at most 509,
            // and parsing goes on at L_0x02010e00. A width of 510 or more skips every later step.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623552u, true);
            }
            else
            {
            // Width above 509: the halfword at 6 is set to 65535, a literal charged at 33624112.
            // The record is then copied out with the width already stored.
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33623520u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624112u);
            ctx.R0 = 65535u;
            Memory.Write16(ctx.R3 + 6u, (ushort)ctx.R0);
            ctx.R3 = ctx.R13;
            uint temp_r3_2 = ctx.R3;
            uint temp_r1_3 = temp_r3_2;
            ctx.R0 = Memory.Read32(temp_r1_3);
            ctx.R1 = Memory.Read32(temp_r1_3 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r1_3, 2, false);
            ctx.R3 = temp_r3_2 + 8u;
            uint temp_r4_3 = ctx.R6;
            uint temp_ip = temp_r4_3;
            Memory.Write32(temp_ip, ctx.R0);
            Memory.Write32(temp_ip + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip, 2, true);
            ctx.R6 = temp_r4_3 + 8u;
            uint temp_r1_4 = ctx.R3;
            uint temp_ip_5 = temp_r1_4;
            ctx.R0 = Memory.Read32(temp_ip_5);
            ctx.R1 = Memory.Read32(temp_ip_5 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_5, 2, false);
            ctx.R3 = temp_r1_4 + 8u;
            uint temp_r4_6 = ctx.R6;
            uint temp_ip_6 = temp_r4_6;
            Memory.Write32(temp_ip_6, ctx.R0);
            Memory.Write32(temp_ip_6 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_6, 2, true);
            ctx.R6 = temp_r4_6 + 8u;
            // Drops the record. R0 becomes R2 plus 2, one halfword past the value that ended the
            // width.
            ctx.R13 += 16;
            uint add_rn2 = ctx.R2;
            uint add_op2 = 2u;
            uint add_result2 = add_rn2 + add_op2;
            ctx.N = (System.Int32)(add_result2) < 0; ctx.Z = add_result2 == 0; ctx.C = add_result2 < add_rn2; ctx.V = (System.Int32)((add_rn2 ^ add_result2) & (add_op2 ^ add_result2)) < 0;
            ctx.R0 = add_result2;
            uint temp_r3_3 = ctx.R13;
            uint temp_r2_1 = temp_r3_3;
            ctx.R4 = Memory.Read32(temp_r2_1);
            ctx.R5 = Memory.Read32(temp_r2_1 + 4u);
            ctx.R6 = Memory.Read32(temp_r2_1 + 8u);
            ctx.R7 = Memory.Read32(temp_r2_1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r2_1, 4, false);
            ctx.R13 = temp_r3_3 + 16u;
            // Same return dispatch as the short exit, reporting 0x02010DFE as the location in
            // JumpError.
            uint target_r14_store2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_r14_store2, (target_r14_store2 & 1) != 0);
            if ((target_r14_store2 & 0xFFFFFFFE) != r14Callee)
            {
                switch (target_r14_store2 & 0xFFFFFFFE)
                {
                case 33623346u: goto L_0x02010d32;
                case 33623350u: goto L_0x02010d36;
                case 33623374u: goto L_0x02010d4e;
                case 33623390u: goto L_0x02010d5e;
                case 33623394u: goto L_0x02010d62;
                case 33623398u: goto L_0x02010d66;
                case 33623410u: goto L_0x02010d72;
                case 33623414u: goto L_0x02010d76;
                case 33623426u: goto L_0x02010d82;
                case 33623428u: goto L_0x02010d84;
                case 33623438u: goto L_0x02010d8e;
                case 33623472u: goto L_0x02010db0;
                case 33623478u: goto L_0x02010db6;
                case 33623486u: goto L_0x02010dbe;
                case 33623502u: goto L_0x02010dce;
                case 33623514u: goto L_0x02010dda;
                case 33623516u: goto L_0x02010ddc;
                case 33623520u: goto L_0x02010de0;
                case 33623552u: goto L_0x02010e00;
                case 33623592u: goto L_0x02010e28;
                case 33623598u: goto L_0x02010e2e;
                case 33623604u: goto L_0x02010e34;
                case 33623620u: goto L_0x02010e44;
                case 33623634u: goto L_0x02010e52;
                case 33623636u: goto L_0x02010e54;
                case 33623640u: goto L_0x02010e58;
                case 33623662u: goto L_0x02010e6e;
                case 33623668u: goto L_0x02010e74;
                case 33623676u: goto L_0x02010e7c;
                case 33623682u: goto L_0x02010e82;
                case 33623694u: goto L_0x02010e8e;
                case 33623700u: goto L_0x02010e94;
                case 33623716u: goto L_0x02010ea4;
                case 33623718u: goto L_0x02010ea6;
                case 33623722u: goto L_0x02010eaa;
                case 33623726u: goto L_0x02010eae;
                case 33623730u: goto L_0x02010eb2;
                case 33623734u: goto L_0x02010eb6;
                case 33623736u: goto L_0x02010eb8;
                case 33623744u: goto L_0x02010ec0;
                case 33623788u: goto L_0x02010eec;
                case 33623792u: goto L_0x02010ef0;
                case 33623794u: goto L_0x02010ef2;
                case 33623802u: goto L_0x02010efa;
                case 33623810u: goto L_0x02010f02;
                case 33623864u: goto L_0x02010f38;
                case 33623874u: goto L_0x02010f42;
                case 33623882u: goto L_0x02010f4a;
                case 33623886u: goto L_0x02010f4e;
                case 33623898u: goto L_0x02010f5a;
                case 33623920u: goto L_0x02010f70;
                case 33623922u: goto L_0x02010f72;
                case 33623930u: goto L_0x02010f7a;
                case 33623940u: goto L_0x02010f84;
                case 33623966u: goto L_0x02010f9e;
                case 33623968u: goto L_0x02010fa0;
                case 33623978u: goto L_0x02010faa;
                case 33624004u: goto L_0x02010fc4;
                case 33624006u: goto L_0x02010fc6;
                case 33624012u: goto L_0x02010fcc;
                case 33624016u: goto L_0x02010fd0;
                case 33624032u: goto L_0x02010fe0;
                case 33624038u: goto L_0x02010fe6;
                case 33624040u: goto L_0x02010fe8;
                case 33624044u: goto L_0x02010fec;
                case 33624054u: goto L_0x02010ff6;
                case 33624056u: goto L_0x02010ff8;
                case 33624064u: goto L_0x02011000;
                case 33624070u: goto L_0x02011006;
                case 33624080u: goto L_0x02011010;
                case 33624084u: goto L_0x02011014;
                }
                if ((target_r14_store2 & 0xFFFFFFFE) - 33623290u < 826u)
                {
                    throw Recomp.JumpError("FUN_02010CF8", 0x02010DFE, target_r14_store2);
                }
                uint r14Tail2 = ctx.R14;
                Recomp.IndirectJump(ctx, target_r14_store2);
                Recomp.TailJump(ctx, r14Tail2, r14Callee);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
            return;
            }
            // Precision step, taken only when the current value is 46. It advances past the 46 and
            // sets byte 2 to 1. A following 42 fetches the precision through the cursor; otherwise
            // a digit run is accumulated into word 12. Any value other than 46 leaves byte 2 and
            // word 12 at 0 and goes to the size step.
            L_0x02010e00:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623552u, 2, true);
            ctx.Z = (ctx.R1 - 46u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623640u, true);
                goto L_0x02010e58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623552u, 6, true);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 = 1u;
            Memory.Write8(ctx.R3 + 2u, (byte)ctx.R0);
            ctx.Z = (ctx.R1 - 42u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623598u, true);
                goto L_0x02010e2e;
            }
            // The same cursor fetch as for the width, using R0 and R1 as scratch and storing the
            // fetched word into word 12 before testing its sign.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623552u, 8, true) + CPUTiming.FetchCycles(33623584u, 2, true);
            ctx.R0 = ctx.R12;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + 4u;
            ctx.R0 = ctx.R12;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R1 - 4u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            uint local_rn_7 = ctx.R0;
            uint operand2_9 = 0u;
            uint local_result_6 = local_rn_7 - operand2_9;
            ctx.N = (System.Int32)(local_result_6) < 0; ctx.V = (System.Int32)((local_rn_7 ^ operand2_9) & (local_rn_7 ^ local_result_6)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623592u, true);
            }
            else
            {
            // A negative fetched precision clears byte 2 again, so later steps treat the record as
            // if no 46 was seen. Word 12 keeps the negative value as fetched.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623584u, 2, true);
            ctx.R0 = 0u;
            Memory.Write8(ctx.R3 + 2u, (byte)ctx.R0);
            }
            // Steps past the 42 and goes to the size step, so digits right after the 42 are not
            // added to the precision.
            L_0x02010e28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623584u, 3, true);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623640u, true);
            goto L_0x02010e58;
            // Precision digit loop setup. It uses the same table address and mask as the width
            // loop, but R5 holds the table and R7 holds the multiplier 10, the reverse of the
            // width loop's register roles.
            L_0x02010e2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623584u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624104u);
            ctx.R5 = 34481420u;
            ctx.R7 = 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623620u, true);
            goto L_0x02010e44;
            // Accumulates one digit: word 12 becomes word 12 times 10 plus the value minus 48.
            // With no digits after the 46, word 12 stays 0 while byte 2 is 1.
            L_0x02010e34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623584u, 6, true) + CPUTiming.FetchCycles(33623616u, 2, true);
            Recomp.NoteBlock(ctx, 33623604u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623604u);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R1 - 48u;
            ctx.R4 = ctx.R0;
            uint result_0 = ctx.R7 * ctx.R4;
            ctx.R4 = result_0;
            ctx.R0 = ctx.R1 + ctx.R4;
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // Same digit test as the width loop. Values of 128 and above stop without a table
            // read; otherwise the table entry for the value must have bit 3 set.
            L_0x02010e44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 2, true);
            uint local_rn_5 = ctx.R1;
            uint operand2_7 = 128u;
            ctx.C = local_rn_5 >= operand2_7;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623634u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 5, true);
            ctx.R0 = ctx.R1 << 1;
            ctx.R4 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = 8u;
            ctx.R0 = ctx.R0 & ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623636u, true);
            goto L_0x02010e54;
            }
            L_0x02010e52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 1, true);
            ctx.R0 = 0u;
            L_0x02010e54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623604u, true);
                goto L_0x02010e34;
            }
            // Size step. R0 starts at 1 and means "advance past a size value" at L_0x02010eb8. The
            // current value chooses a code for byte 4: 104 gives 2, two 104s give 1, 108 gives 3,
            // two 108s give 4, 106 gives 6, 116 gives 8, 122 gives 7 and 76 gives 9. Any other
            // value clears R0 and leaves byte 4 at 0.
            L_0x02010e58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 3, true);
            ctx.R0 = 1u;
            // Signed compare tree. Values above 108 go to L_0x02010e74, while 104, 106 and 108 are
            // matched in this block. Below 104, only 76 is recognised, at L_0x02010e6e.
            uint local_rn_6 = ctx.R1;
            uint operand2_8 = 108u;
            uint local_result_7 = local_rn_6 - operand2_8;
            ctx.N = (System.Int32)(local_result_7) < 0; ctx.Z = local_result_7 == 0; ctx.V = (System.Int32)((local_rn_6 ^ operand2_8) & (local_rn_6 ^ local_result_7)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623668u, true);
                goto L_0x02010e74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623616u, 1, true) + CPUTiming.FetchCycles(33623648u, 1, true);
            uint local_rn_21 = ctx.R1;
            uint operand2_23 = 104u;
            uint local_result_21 = local_rn_21 - operand2_23;
            ctx.N = (System.Int32)(local_result_21) < 0; ctx.Z = local_result_21 == 0; ctx.V = (System.Int32)((local_rn_21 ^ operand2_23) & (local_rn_21 ^ local_result_21)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623662u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623682u, true);
                goto L_0x02010e82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 2, true);
            ctx.Z = (ctx.R1 - 106u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623722u, true);
                goto L_0x02010eaa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 2, true);
            ctx.Z = (ctx.R1 - 108u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623700u, true);
                goto L_0x02010e94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623734u, true);
            goto L_0x02010eb6;
            }
            // Values below 104: only 76 selects a code; everything else falls to the no-size path.
            L_0x02010e6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 2, true);
            ctx.Z = (ctx.R1 - 76u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623716u, true);
                goto L_0x02010ea4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623734u, true);
            goto L_0x02010eb6;
            // Values above 108: 116 selects code 8, and anything above 116 is passed on to the
            // test for 122.
            L_0x02010e74:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 2, true);
            uint local_rn_35 = ctx.R1;
            uint operand2_37 = 116u;
            uint local_result_35 = local_rn_35 - operand2_37;
            ctx.N = (System.Int32)(local_result_35) < 0; ctx.Z = local_result_35 == 0; ctx.V = (System.Int32)((local_rn_35 ^ operand2_37) & (local_rn_35 ^ local_result_35)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623676u, true);
                goto L_0x02010e7c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623726u, true);
                goto L_0x02010eae;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623734u, true);
            goto L_0x02010eb6;
            L_0x02010e7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623648u, 2, true);
            ctx.Z = (ctx.R1 - 122u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623730u, true);
                goto L_0x02010eb2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623734u, true);
            goto L_0x02010eb6;
            // A value of 104 stores code 2 and reads the following halfword without moving R2. A
            // second 104 changes the code to R0, which is still 1, and takes one extra advance.
            L_0x02010e82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 5, true);
            ctx.R4 = 2u;
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R4);
            ctx.R4 = Loads.Halfword(ctx.R2 + 2u);
            ctx.Z = (ctx.R4 - 104u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623736u, true);
                goto L_0x02010eb8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 1, true);
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R0);
            // Extra advance for a doubled size value. The shared tail at L_0x02010eb8 then
            // advances once more, so a doubled value consumes two halfwords in all.
            L_0x02010e8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 3, true);
            Recomp.NoteBlock(ctx, 33623694u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623694u);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623736u, true);
            goto L_0x02010eb8;
            // A value of 108 stores code 3, and a following 108 raises it to 4 through the same
            // extra advance. R1 is overwritten with 4 here, but it is reloaded before use.
            L_0x02010e94:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 5, true);
            ctx.R4 = 3u;
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R4);
            ctx.R4 = Loads.Halfword(ctx.R2 + 2u);
            ctx.Z = (ctx.R4 - 108u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623736u, true);
                goto L_0x02010eb8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623680u, 1, true) + CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.R1 = 4u;
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623694u, true);
            goto L_0x02010e8e;
            // 76 selects code 9. The single-value codes 9, 6, 8 and 7 all share the store at
            // L_0x02010ea6.
            L_0x02010ea4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 1, true);
            ctx.R4 = 9u;
            L_0x02010ea6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            Recomp.NoteBlock(ctx, 33623718u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623718u);
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33623736u, true);
            goto L_0x02010eb8;
            L_0x02010eaa:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.R4 = 6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623718u, true);
            goto L_0x02010ea6;
            L_0x02010eae:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.R4 = 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623718u, true);
            goto L_0x02010ea6;
            L_0x02010eb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.R4 = 7u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623718u, true);
            goto L_0x02010ea6;
            // No size value: R0 is cleared so that the current value is not consumed.
            L_0x02010eb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 1, true);
            ctx.R0 = 0u;
            // With R0 nonzero, advances past the size value so that R1 holds the value after it.
            L_0x02010eb8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623744u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623712u, 2, true);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = Loads.Halfword(ctx.R2);
            }
            // Final step. The current value is stored in the halfword at 6 and classified by a
            // signed compare tree. Unmatched values reach L_0x02011010, which overwrites that
            // halfword with 65535. Matched values may adjust bytes 0, 3 and 4 and word 12 before
            // reaching the copy-out at L_0x02011014.
            L_0x02010ec0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623744u, 3, true);
            Memory.Write16(ctx.R3 + 6u, (ushort)ctx.R1);
            uint local_rn_14 = ctx.R1;
            uint operand2_16 = 97u;
            uint local_result_14 = local_rn_14 - operand2_16;
            ctx.N = (System.Int32)(local_result_14) < 0; ctx.Z = local_result_14 == 0; ctx.V = (System.Int32)((local_rn_14 ^ operand2_16) & (local_rn_14 ^ local_result_14)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623794u, true);
                goto L_0x02010ef2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623744u, 1, true);
            // At this point Z is set exactly when the value is 97, which goes to L_0x02010f7a.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623930u, true);
                goto L_0x02010f7a;
            }
            // Below 97: 72 to 96 go to L_0x02010eec, where only 88 is matched. Values below 65 are
            // rejected, and 65 to 71 use the first jump table.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623744u, 2, true);
            uint local_rn_8 = ctx.R1;
            uint operand2_10 = 71u;
            uint local_result_8 = local_rn_8 - operand2_10;
            ctx.N = (System.Int32)(local_result_8) < 0; ctx.Z = local_result_8 == 0; ctx.V = (System.Int32)((local_rn_8 ^ operand2_10) & (local_rn_8 ^ local_result_8)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623788u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623744u, 3, true);
            // Subtracting 65 turns 65 to 71 into indexes 0 to 6. Only N is tested, so any value
            // below 65 goes to the reject path.
            ctx.R0 = ctx.R1;
            uint local_rn_9 = ctx.R0;
            uint operand2_11 = 65u;
            uint local_result_9 = local_rn_9 - operand2_11;
            ctx.N = (System.Int32)(local_result_9) < 0; ctx.R0 = local_result_9;
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623792u, true);
                goto L_0x02010ef0;
            }
            // First jump table. The entry for index i is the halfword at 33623768 plus 2 * i plus
            // 6, so index 0 reads 33623774 and index 6 reads 33623786. The target is 33623776 plus
            // the entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(33623744u, 6, true);
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 33623768u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left and then arithmetic right by 16 sign-extends the halfword, so a
            // negative entry yields a target below 33623776.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint branchTarget = 33623776u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, true);
            // The switch lists every target this table is expected to produce. Any other computed
            // target throws SwitchError with this dispatch's location.
            switch (branchTarget & 0xFFFFFFFE)
            {
            case 33623898u:
                goto L_0x02010f5a;
            case 33623930u:
                goto L_0x02010f7a;
            case 33623968u:
                goto L_0x02010fa0;
            case 33623978u:
                goto L_0x02010faa;
            case 33624080u:
                goto L_0x02011010;
            }
            throw Recomp.SwitchError("FUN_02010CF8", 0x02010EDC, branchTarget);
            }
            // Values 72 to 96: 88 goes to L_0x02010f38, and every other value is rejected.
            L_0x02010eec:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 2, true);
            ctx.Z = (ctx.R1 - 88u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623864u, true);
                goto L_0x02010f38;
            }
            L_0x02010ef0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // Above 97: 98 is rejected, 99 goes to L_0x02010fe0, and values above 99 go to the
            // range check for the second table.
            L_0x02010ef2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 2, true);
            uint local_rn_22 = ctx.R1;
            uint operand2_24 = 99u;
            uint local_result_22 = local_rn_22 - operand2_24;
            ctx.N = (System.Int32)(local_result_22) < 0; ctx.Z = local_result_22 == 0; ctx.V = (System.Int32)((local_rn_22 ^ operand2_24) & (local_rn_22 ^ local_result_22)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623802u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624032u, true);
                goto L_0x02010fe0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            }
            // Rebases the value to an index of value minus 100. The unsigned test keeps indexes 0
            // to 20 (carry clear, or equal to 20), so 120 gives 20, the last accepted index, and
            // 121 or more is rejected.
            L_0x02010efa:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623776u, 3, true);
            ctx.R1 = ctx.R1 - 100u;
            uint local_rn_23 = ctx.R1;
            uint operand2_25 = 20u;
            uint local_result_23 = local_rn_23 - operand2_25;
            ctx.Z = local_result_23 == 0; ctx.C = local_rn_23 >= operand2_25;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623810u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623808u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            }
            // Second jump table. Entry i is the signed halfword at 33623822 plus 2 * i, so index
            // 20 reads 33623862, and the target is 33623824 plus the entry. Targets outside the
            // listed cases throw SwitchError.
            L_0x02010f02:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623808u, 6, true);
            ctx.R0 = ctx.R1 + ctx.R1;
            ctx.R0 = ctx.R0 + 33623816u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint branchTarget2 = 33623824u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget2, true);
            switch (branchTarget2 & 0xFFFFFFFE)
            {
            case 33623864u:
                goto L_0x02010f38;
            case 33623898u:
                goto L_0x02010f5a;
            case 33623968u:
                goto L_0x02010fa0;
            case 33623978u:
                goto L_0x02010faa;
            case 33624016u:
                goto L_0x02010fd0;
            case 33624056u:
                goto L_0x02010ff8;
            case 33624070u:
                goto L_0x02011006;
            case 33624080u:
                goto L_0x02011010;
            }
            throw Recomp.SwitchError("FUN_02010CF8", 0x02010F0C, branchTarget2);
            // Handler for 88 and for some table targets. Size code 9 is rewritten to 4. Then, if
            // byte 2 is 0 (no 46 kept), word 12 is set to 1. If byte 2 is set and byte 0 is 2,
            // byte 0 becomes 1. The value is accepted in every case.
            L_0x02010f38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623840u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 9u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623874u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623840u, 1, true) + CPUTiming.FetchCycles(33623872u, 1, true);
            ctx.R0 = 4u;
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R0);
            }
            L_0x02010f42:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 2u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623886u, true);
                goto L_0x02010f4e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 1, true);
            ctx.R0 = 1u;
            // Shared store of R0 into word 12, followed by the copy-out. Several handlers load
            // their word 12 value into R0 and jump here.
            L_0x02010f4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 2, true);
            Recomp.NoteBlock(ctx, 33623882u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33623882u);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
            goto L_0x02011014;
            // Runs only when byte 2 is set: byte 0 equal to 2 is lowered to 1, and word 12 is left
            // unchanged.
            L_0x02010f4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.Z = (ctx.R0 - 2u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 3, true);
            ctx.R0 = 1u;
            Memory.Write8(ctx.R3, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
            goto L_0x02011014;
            // Table handler that rejects size codes 2, 4, 6, 7 and 8. For any other code, word 12
            // becomes 6 when byte 2 is 0. When byte 2 is set, the record is accepted as it stands.
            L_0x02010f5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623872u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 2u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623920u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 2, true);
            ctx.Z = (ctx.R0 - 6u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623920u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 2, true);
            ctx.Z = (ctx.R0 - 7u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623920u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 2, true);
            ctx.Z = (ctx.R0 - 8u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623920u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 2, true);
            ctx.Z = (ctx.R0 - 4u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623922u, true);
                goto L_0x02010f72;
            }
            }
            }
            }
            }
            // Reject for the handler above. It shares the 65535 marker with the other unmatched
            // paths.
            L_0x02010f70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // The handler above accepted the size code; a clear byte 2 goes on to the store of 6
            // at L_0x02010fcc.
            L_0x02010f72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 2u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624012u, true);
            goto L_0x02010fcc;
            // Handler for 97 and a table target. Word 12 becomes 13 when byte 2 is 0. Size codes
            // 1, 2, 4, 6, 7 and 8 are then rejected, and every other code is accepted with word 12
            // as it stands.
            L_0x02010f7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623904u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 2u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623940u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.R0 = 13u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            }
            L_0x02010f84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 2u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623966u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.Z = (ctx.R0 - 6u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623966u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.Z = (ctx.R0 - 7u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623966u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.Z = (ctx.R0 - 8u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623966u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.Z = (ctx.R0 - 4u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623966u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 2, true);
            ctx.Z = (ctx.R0 - 1u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            }
            }
            }
            }
            }
            L_0x02010f9e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623936u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // Table-only handler. A zero word 12 becomes 1, then size codes 1, 2, 4, 6, 7 and 8
            // are rejected. An accepted value with byte 2 at 0 has word 12 overwritten with 6 at
            // L_0x02010fcc, so the 1 set here survives only when byte 2 is set.
            L_0x02010fa0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33623978u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 2, true);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            }
            L_0x02010faa:
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 2u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624004u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 2, true);
            ctx.Z = (ctx.R0 - 1u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624004u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 2, true);
            ctx.Z = (ctx.R0 - 6u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624004u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 2, true);
            ctx.Z = (ctx.R0 - 7u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624004u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33623968u, 2, true);
            ctx.Z = (ctx.R0 - 8u) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624004u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33624000u, 2, true);
            ctx.Z = (ctx.R0 - 4u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624006u, true);
                goto L_0x02010fc6;
            }
            }
            }
            }
            }
            }
            L_0x02010fc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624000u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // With byte 2 set, word 12 is kept; with byte 2 clear, control falls into the store of
            // 6.
            L_0x02010fc6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624000u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 2u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            // Loads 6 as the word 12 value and stores it through L_0x02010f4a.
            L_0x02010fcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624000u, 2, true);
            ctx.R0 = 6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623882u, true);
            goto L_0x02010f4a;
            // Table-only handler that, whatever came before, forces size code 3, sets byte 3 to 1
            // and replaces the halfword at 6 with 120. It then sets word 12 to 8 through the
            // shared store.
            L_0x02010fd0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624000u, 8, true);
            ctx.R0 = 3u;
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R0);
            ctx.R0 = 1u;
            Memory.Write8(ctx.R3 + 3u, (byte)ctx.R0);
            ctx.R0 = 120u;
            Memory.Write16(ctx.R3 + 6u, (ushort)ctx.R0);
            ctx.R0 = 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33623882u, true);
            goto L_0x02010f4a;
            // Handler for 99. Size code 3 is changed to 5. For any other code, a set byte 2 causes
            // a rejection. With byte 2 clear, the value is accepted only when byte 4 is 0, meaning
            // no size value was given.
            L_0x02010fe0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 3, true);
            ctx.R1 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R1 - 3u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624044u, true);
                goto L_0x02010fec;
            }
            // Shared store of a replacement size code from R0 into byte 4, followed by the
            // copy-out. It is reached with 5 from the 99 handlers and with 4 from L_0x02011006.
            L_0x02010fe6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 1, true);
            Recomp.NoteBlock(ctx, 33624038u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33624038u);
            ctx.R0 = 5u;
            L_0x02010fe8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 2, true);
            Recomp.NoteBlock(ctx, 33624040u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33624040u);
            Memory.Write8(ctx.R3 + 4u, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
            goto L_0x02011014;
            // R1 still holds size code, so after the byte 2 test a zero code means acceptance.
            L_0x02010fec:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 2u);
            ctx.Z = (ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624054u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 2, true);
            ctx.Z = (ctx.R1) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            }
            L_0x02010ff6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // Table handler. Size code 3 becomes 5 through the shared store; otherwise the value
            // is accepted only when byte 4 is 0.
            L_0x02010ff8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 3u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624064u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33624032u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624038u, true);
            goto L_0x02010fe6;
            }
            L_0x02011000:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624064u, 2, true);
            uint local_rn_10 = ctx.R0;
            ctx.Z = (local_rn_10) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624064u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624080u, true);
            goto L_0x02011010;
            // Table handler. Size code 9 becomes 4, and every other code is accepted unchanged.
            L_0x02011006:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624064u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3 + 4u);
            ctx.Z = (ctx.R0 - 9u) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624084u, true);
                goto L_0x02011014;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624064u, 2, true);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33624040u, true);
            goto L_0x02010fe8;
            // Reject path. It marks the halfword at 6 with 65535, replacing the value the final
            // step stored there, and falls into the copy-out, so the rest of the record is still
            // delivered.
            L_0x02011010:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624064u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624112u);
            ctx.R0 = 65535u;
            Memory.Write16(ctx.R3 + 6u, (ushort)ctx.R0);
            // Shared copy-out for the final step. R3 is reset to the record base, the record is
            // copied to the destination in two 8-byte halves through R6, and R0 is set to R2 plus
            // 2 so that it points past the last examined value.
            L_0x02011014:
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33624064u, 6, true) + CPUTiming.FetchCycles(33624096u, 3, true);
            ctx.R3 = ctx.R13;
            uint temp_r3_4 = ctx.R3;
            uint temp_r1_5 = temp_r3_4;
            ctx.R0 = Memory.Read32(temp_r1_5);
            ctx.R1 = Memory.Read32(temp_r1_5 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r1_5, 2, false);
            ctx.R3 = temp_r3_4 + 8u;
            uint temp_r4_7 = ctx.R6;
            uint temp_ip_7 = temp_r4_7;
            Memory.Write32(temp_ip_7, ctx.R0);
            Memory.Write32(temp_ip_7 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_7, 2, true);
            ctx.R6 = temp_r4_7 + 8u;
            uint temp_r1_6 = ctx.R3;
            uint temp_ip_8 = temp_r1_6;
            ctx.R0 = Memory.Read32(temp_ip_8);
            ctx.R1 = Memory.Read32(temp_ip_8 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_8, 2, false);
            ctx.R3 = temp_r1_6 + 8u;
            uint temp_r4_8 = ctx.R6;
            uint temp_ip_9 = temp_r4_8;
            Memory.Write32(temp_ip_9, ctx.R0);
            Memory.Write32(temp_ip_9 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_ip_9, 2, true);
            ctx.R6 = temp_r4_8 + 8u;
            uint add_rn3 = ctx.R2;
            uint add_op3 = 2u;
            uint add_result3 = add_rn3 + add_op3;
            ctx.N = (System.Int32)(add_result3) < 0; ctx.Z = add_result3 == 0; ctx.C = add_result3 < add_rn3; ctx.V = (System.Int32)((add_rn3 ^ add_result3) & (add_op3 ^ add_result3)) < 0;
            ctx.R0 = add_result3;
            // Drops the record and then pops R4 to R7. This leaves SP at its entry value and R6
            // back at the destination address it held before the copy.
            ctx.R13 += 16;
            uint temp_r13_3 = ctx.R13;
            uint temp_r2_5 = temp_r13_3;
            ctx.R4 = Memory.Read32(temp_r2_5);
            ctx.R5 = Memory.Read32(temp_r2_5 + 4u);
            ctx.R6 = Memory.Read32(temp_r2_5 + 8u);
            ctx.R7 = Memory.Read32(temp_r2_5 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r2_5, 4, false);
            ctx.R13 = temp_r13_3 + 16u;
            // Same return dispatch as the earlier exits, reporting 0x02011024 as the location in
            // JumpError.
            uint target_r14_store3 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_r14_store3, (target_r14_store3 & 1) != 0);
            if ((target_r14_store3 & 0xFFFFFFFE) != r14Callee)
            {
                switch (target_r14_store3 & 0xFFFFFFFE)
                {
                case 33623346u: goto L_0x02010d32;
                case 33623350u: goto L_0x02010d36;
                case 33623374u: goto L_0x02010d4e;
                case 33623390u: goto L_0x02010d5e;
                case 33623394u: goto L_0x02010d62;
                case 33623398u: goto L_0x02010d66;
                case 33623410u: goto L_0x02010d72;
                case 33623414u: goto L_0x02010d76;
                case 33623426u: goto L_0x02010d82;
                case 33623428u: goto L_0x02010d84;
                case 33623438u: goto L_0x02010d8e;
                case 33623472u: goto L_0x02010db0;
                case 33623478u: goto L_0x02010db6;
                case 33623486u: goto L_0x02010dbe;
                case 33623502u: goto L_0x02010dce;
                case 33623514u: goto L_0x02010dda;
                case 33623516u: goto L_0x02010ddc;
                case 33623520u: goto L_0x02010de0;
                case 33623552u: goto L_0x02010e00;
                case 33623592u: goto L_0x02010e28;
                case 33623598u: goto L_0x02010e2e;
                case 33623604u: goto L_0x02010e34;
                case 33623620u: goto L_0x02010e44;
                case 33623634u: goto L_0x02010e52;
                case 33623636u: goto L_0x02010e54;
                case 33623640u: goto L_0x02010e58;
                case 33623662u: goto L_0x02010e6e;
                case 33623668u: goto L_0x02010e74;
                case 33623676u: goto L_0x02010e7c;
                case 33623682u: goto L_0x02010e82;
                case 33623694u: goto L_0x02010e8e;
                case 33623700u: goto L_0x02010e94;
                case 33623716u: goto L_0x02010ea4;
                case 33623718u: goto L_0x02010ea6;
                case 33623722u: goto L_0x02010eaa;
                case 33623726u: goto L_0x02010eae;
                case 33623730u: goto L_0x02010eb2;
                case 33623734u: goto L_0x02010eb6;
                case 33623736u: goto L_0x02010eb8;
                case 33623744u: goto L_0x02010ec0;
                case 33623788u: goto L_0x02010eec;
                case 33623792u: goto L_0x02010ef0;
                case 33623794u: goto L_0x02010ef2;
                case 33623802u: goto L_0x02010efa;
                case 33623810u: goto L_0x02010f02;
                case 33623864u: goto L_0x02010f38;
                case 33623874u: goto L_0x02010f42;
                case 33623882u: goto L_0x02010f4a;
                case 33623886u: goto L_0x02010f4e;
                case 33623898u: goto L_0x02010f5a;
                case 33623920u: goto L_0x02010f70;
                case 33623922u: goto L_0x02010f72;
                case 33623930u: goto L_0x02010f7a;
                case 33623940u: goto L_0x02010f84;
                case 33623966u: goto L_0x02010f9e;
                case 33623968u: goto L_0x02010fa0;
                case 33623978u: goto L_0x02010faa;
                case 33624004u: goto L_0x02010fc4;
                case 33624006u: goto L_0x02010fc6;
                case 33624012u: goto L_0x02010fcc;
                case 33624016u: goto L_0x02010fd0;
                case 33624032u: goto L_0x02010fe0;
                case 33624038u: goto L_0x02010fe6;
                case 33624040u: goto L_0x02010fe8;
                case 33624044u: goto L_0x02010fec;
                case 33624054u: goto L_0x02010ff6;
                case 33624056u: goto L_0x02010ff8;
                case 33624064u: goto L_0x02011000;
                case 33624070u: goto L_0x02011006;
                case 33624080u: goto L_0x02011010;
                case 33624084u: goto L_0x02011014;
                }
                if ((target_r14_store3 & 0xFFFFFFFE) - 33623290u < 826u)
                {
                    throw Recomp.JumpError("FUN_02010CF8", 0x02011024, target_r14_store3);
                }
                uint r14Tail3 = ctx.R14;
                Recomp.IndirectJump(ctx, target_r14_store3);
                Recomp.TailJump(ctx, r14Tail3, r14Callee);
            }
            // On a normal return, copies bit 0 of R14 into CPSR bit 5, as the other exits do.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
