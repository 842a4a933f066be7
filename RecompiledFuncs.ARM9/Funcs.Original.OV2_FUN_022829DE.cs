/*
 * Fills a structure addressed by R0 on the emulated ARM9 state. It stores a constant word and the
 * incoming R1 in the first two words, calls FUN_02095118 on the area at offset 8, and then fills
 * offsets 8 through 56 from two signed stack arguments. Each of the four FUN_020185C8 calls gets a
 * sign-extended value in R0:R1 and a constant in R2:R3. Each result in R0 (low) and R1 (high) is
 * rounded and shifted right by 12 before it is stored or added. Each call's return point has a
 * label, so a pending resume re-enters just after that call, and the method returns the structure
 * pointer in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_022829DE(RecompContext ctx)
        {
            Recomp.NoteEntry(36186590u);
            // Entry return address with bit 0 cleared, compared at the end against the address
            // actually popped.
            uint r14_31 = ctx.R14 & 4294967294u;
            // On a pending resume, control jumps to the label after the call whose return address
            // matches, so the prologue and earlier stores are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36186610u)) goto resume_block_2282a04;
                if (Recomp.TakePendingResume(36186630u)) goto resume_block_2282a18;
                if (Recomp.TakePendingResume(36186668u)) goto resume_block_2282a38;
                if (Recomp.TakePendingResume(36186726u)) goto resume_block_2282a82;
                if (Recomp.TakePendingResume(36186756u)) goto resume_block_2282a98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36186560u, 1, true) + CPUTiming.FetchCycles(36186592u, 9, true);
            Recomp.NoteBlock(ctx, 36186590u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36186590u);
            // Pushes R1-R7 and R14 as eight words below SP, lowest register lowest, and charges
            // the stores as one sequential burst.
            uint r13_32 = ctx.R13;
            uint r13_33 = r13_32 - 32u;
            Memory.Write32(r13_33, ctx.R1);
            Memory.Write32(r13_33 + 4u, ctx.R2);
            Memory.Write32(r13_33 + 8u, ctx.R3);
            Memory.Write32(r13_33 + 12u, ctx.R4);
            Memory.Write32(r13_33 + 16u, ctx.R5);
            Memory.Write32(r13_33 + 20u, ctx.R6);
            Memory.Write32(r13_33 + 24u, ctx.R7);
            Memory.Write32(r13_33 + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_33, 8, true);
            ctx.R13 = r13_32 - 32u;
            // R5 holds the structure pointer for the rest of the method because every call
            // overwrites R0.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36186808u);
            ctx.R0 = 36190772u;
            Memory.Write32(ctx.R5 + 4u, ctx.R1);
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            // R0 becomes structure+8, and R1 points 40 bytes above the new SP, which is 8 bytes
            // above SP at entry.
            uint r0_2322 = ctx.R0;
            uint r1_2175 = 8u;
            uint r0_2323 = r0_2322 + r1_2175;
            ctx.N = (int)r0_2323 < 0;
            ctx.Z = r0_2323 == 0u;
            ctx.C = r0_2323 < r0_2322;
            ctx.V = (int)((r0_2322 ^ r0_2323) & (r1_2175 ^ r0_2323)) < 0;
            ctx.R0 = r0_2323;
            ctx.R1 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
            // Return address is the next instruction with bit 0 set to mark Thumb state, and the
            // matching resume label is keyed on it.
            ctx.R14 = 36186611u;
            Recomp.PushActiveCall(36186610u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this address does not take it, the method returns
            // here and leaves the remaining fields unwritten.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186610u)) return;
        resume_block_2282a04:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186592u, 7, true) + CPUTiming.FetchCycles(36186624u, 3, true);
            // Takes the stack argument at SP+56 and makes it 64-bit, with R6 and R1 holding its
            // sign word (all zero or all one bits) and R2:R3 = 10 << 12 = 40960.
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            ctx.R2 = 10u;
            ctx.R6 = (uint)((int)ctx.R0 >> 31);
            uint r0_2324 = ctx.R6;
            uint r1_2176 = 0u;
            uint r0_2325 = r0_2324 + r1_2176;
            ctx.V = (int)((r0_2324 ^ r0_2325) & (r1_2176 ^ r0_2325)) < 0;
            ctx.R1 = r0_2325;
            uint r2_1282 = ctx.R2 << 12;
            ctx.C = (ctx.R2 & 1048576u) != 0u;
            ctx.R2 = r2_1282;
            ctx.R3 = 0u;
            // The argument is parked at SP over the pushed R1 because the call loses R0. R4 is
            // zeroed here, and later steps rely on it still being zero for add-with-carry and for
            // clearing fields.
            Memory.Write32(ctx.R13, ctx.R0);
            uint r4_1206 = 0u;
            ctx.N = (int)r4_1206 < 0;
            ctx.Z = r4_1206 == 0u;
            ctx.R4 = r4_1206;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 36186631u;
            Recomp.PushActiveCall(36186630u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186630u)) return;
        resume_block_2282a18:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186624u, 13, true) + CPUTiming.FetchCycles(36186656u, 6, true);
            // Rounds the 64-bit result at bit 12 and keeps bits 12..43: low + 2048 with its carry
            // added to the high word, then (high << 20) | (low >> 12); a result of 6144 gives
            // (6144 + 2048) >> 12 = 2. The value is added to the word at offset 8, not stored over
            // it.
            ctx.R3 = 2u;
            ctx.R3 = ctx.R3 << 10;
            uint r0_2326 = ctx.R0;
            uint r1_2177 = ctx.R3;
            uint r0_2327 = r0_2326 + r1_2177;
            ctx.C = r0_2327 < r0_2326;
            ctx.R3 = r0_2327;
            ctx.R1 = ctx.R1 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R3 >> 12;
            ctx.R2 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            // Same setup for the SP+52 argument: R7 keeps its sign word, and the value is saved at
            // SP+4 for later calls.
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            ctx.R2 = 10u;
            ctx.R7 = (uint)((int)ctx.R0 >> 31);
            uint r0_2328 = ctx.R7;
            uint r1_2178 = 0u;
            uint r0_2329 = r0_2328 + r1_2178;
            ctx.V = (int)((r0_2328 ^ r0_2329) & (r1_2178 ^ r0_2329)) < 0;
            ctx.R1 = r0_2329;
            uint r2_1283 = ctx.R2 << 12;
            ctx.C = (ctx.R2 & 1048576u) != 0u;
            ctx.R2 = r2_1283;
            uint r3_1198 = 0u;
            ctx.N = (int)r3_1198 < 0;
            ctx.Z = r3_1198 == 0u;
            ctx.R3 = r3_1198;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 36186669u;
            Recomp.PushActiveCall(36186668u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186668u)) return;
        resume_block_2282a38:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186656u, 10, true) + CPUTiming.FetchCycles(36186688u, 16, true) + CPUTiming.FetchCycles(36186720u, 3, true);
            // Rounds the second result the same way, adds it to the word at offset 12, then
            // subtracts 40960 from the sum.
            ctx.R2 = ctx.R0;
            ctx.R0 = 2u;
            ctx.R3 = ctx.R1;
            ctx.R0 = ctx.R0 << 10;
            uint r2_1284 = ctx.R2;
            uint r1_2179 = ctx.R0;
            uint r2_1285 = r2_1284 + r1_2179;
            ctx.C = r2_1285 < r2_1284;
            ctx.R0 = r2_1285;
            ctx.R3 = ctx.R3 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R2 = ctx.R3 << 20;
            ctx.R0 = ctx.R0 >> 12;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R2 = 22u;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 10u;
            ctx.R0 = ctx.R0 << 12;
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            // Offset 16 gets 40960, offset 28 the raw SP+52 argument and offset 32 the raw SP+56
            // argument; OV2_FUN_02282ABC and OV2_FUN_02282AD0 read offset 28.
            ctx.R0 = 10u;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R5 + 16u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            uint r0_2330 = ctx.R7;
            uint r1_2180 = 0u;
            uint r0_2331 = r0_2330 + r1_2180;
            ctx.V = (int)((r0_2330 ^ r0_2331) & (r1_2180 ^ r0_2331)) < 0;
            ctx.R1 = r0_2331;
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            // Third call uses the SP+52 argument reloaded from SP+4 with R2 = 22 << 10 = 22528;
            // the carry is bit 22, the last bit shifted out.
            uint r2_1286 = ctx.R2 << 10;
            ctx.C = (ctx.R2 & 4194304u) != 0u;
            ctx.R2 = r2_1286;
            Memory.Write32(ctx.R5 + 32u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint r3_1199 = 0u;
            ctx.N = (int)r3_1199 < 0;
            ctx.Z = r3_1199 == 0u;
            ctx.R3 = r3_1199;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 36186727u;
            Recomp.PushActiveCall(36186726u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186726u)) return;
        resume_block_2282a82:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186720u, 13, true) + CPUTiming.FetchCycles(36186752u, 2, true);
            // Third result, rounded the same way, replaces the word at offset 20.
            ctx.R2 = 2u;
            ctx.R2 = ctx.R2 << 10;
            uint r0_2332 = ctx.R0;
            uint r1_2181 = ctx.R2;
            uint r0_2333 = r0_2332 + r1_2181;
            ctx.C = r0_2333 < r0_2332;
            ctx.R2 = r0_2333;
            ctx.R1 = ctx.R1 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R2 = 26u;
            Memory.Write32(ctx.R5 + 20u, ctx.R1);
            // Fourth call uses the SP+56 argument saved at SP, its high word from R6, and R2 = 26
            // << 10 = 26624.
            ctx.R0 = Loads.Word(ctx.R13);
            uint r0_2334 = ctx.R6;
            uint r1_2182 = 0u;
            uint r0_2335 = r0_2334 + r1_2182;
            ctx.V = (int)((r0_2334 ^ r0_2335) & (r1_2182 ^ r0_2335)) < 0;
            ctx.R1 = r0_2335;
            uint r2_1287 = ctx.R2 << 10;
            ctx.C = (ctx.R2 & 4194304u) != 0u;
            ctx.R2 = r2_1287;
            uint r3_1200 = 0u;
            ctx.N = (int)r3_1200 < 0;
            ctx.Z = r3_1200 == 0u;
            ctx.R3 = r3_1200;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 36186757u;
            Recomp.PushActiveCall(36186756u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186756u)) return;
        resume_block_2282a98:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(36186752u, 14, true) + CPUTiming.FetchCycles(36186784u, 11, true);
            // Fourth rounded result goes to offset 24; R4 clears bytes 40 and 41 and words 36 and
            // 52, and byte 56 is set to 1.
            ctx.R2 = 2u;
            ctx.R2 = ctx.R2 << 10;
            uint r0_2336 = ctx.R0;
            uint r1_2183 = ctx.R2;
            uint r0_2337 = r0_2336 + r1_2183;
            ctx.C = r0_2337 < r0_2336;
            ctx.R2 = r0_2337;
            ctx.R1 = ctx.R1 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 40u;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 41u;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R5 + 24u, ctx.R1);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 56u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Memory.Write32(ctx.R5 + 36u, ctx.R4);
            Memory.Write32(ctx.R5 + 52u, ctx.R4);
            // R0 returns the structure pointer, and adding zero leaves C and V clear.
            uint r0_2338 = ctx.R5;
            uint r1_2184 = 0u;
            uint r0_2339 = r0_2338 + r1_2184;
            ctx.N = (int)r0_2339 < 0;
            ctx.Z = r0_2339 == 0u;
            ctx.C = r0_2339 < r0_2338;
            ctx.V = (int)((r0_2338 ^ r0_2339) & (r1_2184 ^ r0_2339)) < 0;
            ctx.R0 = r0_2339;
            // Restores R1-R7, pops the saved R14 into R3 as the return target, then raises SP by
            // 16 more bytes, 48 in all.
            uint r13_34 = ctx.R13;
            uint r13_35 = r13_34;
            ctx.R1 = Memory.Read32(r13_35);
            ctx.R2 = Memory.Read32(r13_35 + 4u);
            ctx.R3 = Memory.Read32(r13_35 + 8u);
            ctx.R4 = Memory.Read32(r13_35 + 12u);
            ctx.R5 = Memory.Read32(r13_35 + 16u);
            ctx.R6 = Memory.Read32(r13_35 + 20u);
            ctx.R7 = Memory.Read32(r13_35 + 24u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_35, 7, false);
            ctx.R13 = r13_34 + 28u;
            uint r13_36 = ctx.R13;
            uint r13_37 = r13_36;
            ctx.R3 = Memory.Read32(r13_37);
            ctx.R13 = r13_36 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint @return = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(@return, (@return & 1u) != 0u);
            // A target other than the entry R14 raises JumpError if it lies within this method's
            // 220 bytes; otherwise it is followed as an indirect jump and then a tail jump.
            if ((@return & 4294967294u) != r14_31)
            {
                if ((@return & 4294967294u) - 36186592u < 220u)
                    throw Recomp.JumpError("OV2_FUN_022829DE", 36186804u, @return);
                uint r14_32 = ctx.R14;
                Recomp.IndirectJump(ctx, @return);
                Recomp.TailJump(ctx, r14_32, r14_31);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (@return & 1u) << 5, 255);
        }
    }
}
