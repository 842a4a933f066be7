/*
 * Three FUN_ routines run ARM code paths against a RecompContext register set, add cycles to
 * Scheduler.Cycles for each block, and call StartBlock so pending events run once Cycles reaches
 * NextEvent. FUN_01FF90FC sums the squares of three signed words at R0 and writes that sum to
 * registers at 67109504. It then polls two halfwords until bit 15 clears, scales each input by a
 * value it reads back, and stores three results at R1. FUN_01FF9210 stores to R3 each word at R2
 * plus R0 times the matching word at R1, shifted right by 12. FUN_01FF9268 takes the lowest bit
 * set in two ANDed words, writes that bit back, and jumps through a word table indexed by the
 * bit's position.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Every block calls this at its head, after adding its cycles, so Recomp sees the block
        /// address and events run once the accumulated cycles reach NextEvent.
        /// </summary>
        private static void StartBlock(RecompContext ctx, uint address) {
            Recomp.NoteBlock(ctx, address);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, address);
            }
        }

        public static void FUN_01FF90FC(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF90FC);
            // This is the caller's return point with bit 0 cleared. The exit compares the popped
            // address against it to decide whether this is a plain return.
            uint returnTarget = ctx.R14 & ~1u;
            // Resuming at a polling loop skips the prologue, so the stack frame, R0, R1 and R5 or
            // R3 must still hold the values they had when the loop was left.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01FF9158)) goto do_while;
                if (Recomp.TakePendingResume(0x01FF9170)) goto wait_result;
            }
		    Scheduler.Cycles += 24;
            StartBlock(ctx, 0x01FF90FC);
            
			// FUN_01FF90FC prologue
			uint stackBase = ctx.R13 - 40;
			// Pushes R3 through R11 and R14 in ascending order as one 40-byte frame;
			// SequentialSaving then takes back cycles for the sequential run of ten stores.
			Memory.Write32(stackBase, ctx.R3);
			Memory.Write32((stackBase + 4), ctx.R4);
			Memory.Write32((stackBase + 8), ctx.R5);
			Memory.Write32((stackBase + 12), ctx.R6);
			Memory.Write32((stackBase + 16), ctx.R7);
			Memory.Write32((stackBase + 20), ctx.R8);
			Memory.Write32((stackBase + 24), ctx.R9);
			Memory.Write32((stackBase + 28), ctx.R10);
			Memory.Write32((stackBase + 32), ctx.R11);
			Memory.Write32((stackBase + 36), ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 10, true);
			ctx.R13 = stackBase;
			ctx.R2 = Loads.Word(ctx.R0 + 4);
			ctx.R3 = Loads.Word(ctx.R0);
			// Signed 32x32 multiplies accumulate into the 64-bit pair R7:R6, giving x*x + y*y +
			// z*z for the words at R0, R0+4 and R0+8.
			ulong sum = (ulong)((long)(int)ctx.R2 * (int)ctx.R2);
			ctx.R6 = (uint)sum;
			ctx.R7 = (uint)(sum >> 32);
			sum = (ulong)((long)(int)ctx.R3 * (int)ctx.R3) + (((ulong)ctx.R7 << 32) | ctx.R6);
			ctx.R6 = (uint)sum;
			ctx.R7 = (uint)(sum >> 32);
			ctx.R2 = Loads.Word(ctx.R0 + 8);
			ctx.R5 = 67109504;
			sum = (ulong)((long)(int)ctx.R2 * (int)ctx.R2) + (((ulong)ctx.R7 << 32) | ctx.R6);
			ctx.R6 = (uint)sum;
			ctx.R7 = (uint)(sum >> 32);
			ctx.R3 = 2;
			Memory.Write16(ctx.R5,(ushort)ctx.R3);
			ctx.R4 = 0;
			Memory.Write32((ctx.R5 + 16),ctx.R4);
			ctx.R3 = 16777216;
			Memory.Write32((ctx.R5 + 20),ctx.R3);
			Memory.Write32((ctx.R5 + 24),ctx.R6);
			// R4:R2 becomes the 64-bit sum shifted left by 2, and R2 also takes the top two bits
			// of the low word. Example: sum 0x1_40000000 gives R4 = 0 and R2 = 4 | 1 = 5.
			ctx.R2 = (ctx.R7 << 2);
			Memory.Write32((ctx.R5 + 28),ctx.R7);
			ctx.R3 = 1;
			Memory.Write16((ctx.R5 + 48),(ushort)ctx.R3);
			ctx.R4 = ctx.R6 << 2;
			Memory.Write32((ctx.R5 + 56),ctx.R4);
			ctx.R2 = ((ctx.R6 >> 30) | ctx.R2);
			Memory.Write32((ctx.R5 + 60),ctx.R2);
		// Spins until bit 15 of the halfword at R5+48 clears, adding 2 cycles per repeat.
		do_while:
		    Scheduler.Cycles += 3;
            StartBlock(ctx, 0x01FF9158);
            
			ctx.R2 = Loads.Halfword(ctx.R5 + 48);
			ctx.Z = (ctx.R2 & 0x00008000u) == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += 2;
				goto do_while;
			}
            Scheduler.Cycles += 4;
            
			ctx.R2 = 67109556;
            ctx.R12 = Loads.Word(ctx.R2);
			// R3 = 67109556 - 52 = 67109504, the same base held in R5, and its halfword is polled
			// next.
			ctx.R3 = (ctx.R2 - 52);
		wait_result:
		    Scheduler.Cycles += 3;
            StartBlock(ctx, 0x01FF9170);
            
                ctx.R2 = Loads.Halfword(ctx.R3);
				ctx.Z = (ctx.R2 & 0x00008000u) == 0;
				if (!ctx.Z) {
				    Scheduler.Cycles += 2;
					goto wait_result;
				}
				Scheduler.Cycles += 37;
                ctx.R7 = 67109536;
                ctx.R8 = Loads.Word(ctx.R0);
                ctx.R6 = Loads.Word(ctx.R7);
                uint pairAddress = ctx.R0 + 4;
                ctx.R5 = Memory.Read32(pairAddress);
                ctx.R14 = Memory.Read32((pairAddress + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pairAddress, 2, false);
				// R3:R2 becomes the low 64 bits of R11:R6 times signed R12. R0 is R12's sign mask
				// (0 or all ones), so R6 * R0 subtracts R6 from the high word when R12 is
				// negative, and R11 * R12 adds the high-part term.
				ulong quotientProduct = (ulong)ctx.R6 * (ulong)ctx.R12;
				ctx.R3 = (uint)quotientProduct;
				ctx.R2 = (uint)(quotientProduct >> 32);
                ctx.R0 = (uint)((int)ctx.R12 >> 31);
				ctx.R2 = ctx.R6 * ctx.R0 + ctx.R2;
                ctx.R11 = Loads.Word(ctx.R7 + 4);
                // Each component gets the same pattern: a 64-bit product of R2:R3 and the signed
                // component, with only the high word kept for the result.
                ulong productX = (ulong)ctx.R3 * (ulong)ctx.R8;
                ctx.R10 = (uint)productX;
                ctx.R9 = (uint)(productX >> 32);
                ctx.R4 = (uint)((int)ctx.R8 >> 31);
                ctx.R2 = ctx.R11 * ctx.R12 + ctx.R2;
                ctx.R9 = ctx.R3 * ctx.R4 + ctx.R9;
                ctx.R9 = ctx.R2 * ctx.R8 + ctx.R9;
                ctx.R0 = (uint)((int)ctx.R5 >> 31);
                ulong productY = (ulong)ctx.R3 * (ulong)ctx.R5;
                ctx.R7 = (uint)productY;
                ctx.R6 = (uint)(productY >> 32);
                ctx.R6 = ctx.R3 * ctx.R0 + ctx.R6;
				// The low word adds 0 with carry cleared, so only the high word receives the
				// rounding constant 4096 before the arithmetic shift by 13. Example: high word
				// 12288 gives (12288+4096)>>13 = 2, while 12287 gives 1.
				ctx.R10 = ctx.R10 + 0u;
				ctx.C = false;
				ctx.R0 = ctx.R9 + 4096 + (uint)(ctx.C ? 1 : 0);
				ctx.R4 = (uint)((int)ctx.R0 >> 13);
                // Results go to R1, R1+4 and R1+8 in input order; the first is stored early
                // because R4 is reused.
                Memory.Write32(ctx.R1, ctx.R4);
                ctx.R0 = (uint)((int)ctx.R14 >> 31);
                ulong productZ = (ulong)ctx.R3 * (ulong)ctx.R14;
                ctx.R4 = (uint)productZ;
                ctx.R12 = (uint)(productZ >> 32);
                ctx.R12 = ctx.R3 * ctx.R0 + ctx.R12;
                ctx.R6 = ctx.R2 * ctx.R5 + ctx.R6;
				ctx.R0 = ctx.R7 + 0u;
				ctx.C = false;
				ctx.R0 = ctx.R6 + 4096 + (uint)(ctx.C ? 1 : 0);
				ctx.R3 = (uint)((int)ctx.R0 >> 13);
                ctx.R12 = ctx.R2 * ctx.R14 + ctx.R12;
				ctx.R0 = ctx.R4 + 0u;
				// N and Z follow the low word of the third product, and C and V are cleared.
				ctx.N = (int)ctx.R0 < 0;
				ctx.Z = ctx.R0 == 0;
				ctx.C = false;
				ctx.V = false;
				ctx.R0 = ctx.R12 + 4096 + (uint)(ctx.C ? 1 : 0);
				ctx.R0 = (uint)((int)ctx.R0 >> 13);
                Memory.Write32((ctx.R1 + 4),ctx.R3);
                Memory.Write32((ctx.R1 + 8),ctx.R0);
			// Pops the prologue frame; the saved R14 slot is read as the return address rather
			// than restored into R14.
			uint savedBase = ctx.R13;
			ctx.R3 = Memory.Read32(savedBase);
			ctx.R4 = Memory.Read32((savedBase + 4));
			ctx.R5 = Memory.Read32((savedBase + 8));
			ctx.R6 = Memory.Read32((savedBase + 12));
			ctx.R7 = Memory.Read32((savedBase + 16));
			ctx.R8 = Memory.Read32((savedBase + 20));
			ctx.R9 = Memory.Read32((savedBase + 24));
			ctx.R10 = Memory.Read32((savedBase + 28));
			ctx.R11 = Memory.Read32((savedBase + 32));
			uint returnAddress = Memory.Read32((savedBase + 36));
			Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 10, false);
			ctx.R13 = savedBase + 40;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A return to the entry R14 only updates the CPSR T bit; a resume-loop address
            // re-enters its loop.
            if ((returnAddress & ~1u) == returnTarget) goto set_CPSR;
			switch (returnAddress & ~1u) {
                case 0x01FF9158: goto do_while;
                case 0x01FF9170: goto wait_result;
            }
            // Targets 0x01FF90FE through 0x01FF920F throw. 0x01FF9100 gives 2 < 0x112, while
            // 0x01FF90FC wraps to 0xFFFFFFFE and is dispatched.
            if ((returnAddress & ~1u) - 0x01FF90FEu < 0x112u) {
                throw Recomp.JumpError("FUN_01FF90FC", 0x01FF9200, returnAddress);
            }
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, linkRegister, returnTarget);
        // Bit 5 of CPSR, the T bit, is set from bit 0 of the return address.
        set_CPSR: ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | ((returnAddress & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Computes out[i] = base[i] + (R0 * v[i]) &gt;&gt; 12 for three words, with v at R1, base
        /// at R2 and out at R3. It has no resume check, so it always starts at the prologue.
        /// </summary>
        public static void FUN_01FF9210(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF9210);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += 24;
            StartBlock(ctx, 0x01FF9210);
            
			// FUN_01FF9210 prologue
			uint stackBase = ctx.R13 - 16;
			Memory.Write32(stackBase, ctx.R4);
			Memory.Write32((stackBase + 4), ctx.R5);
			Memory.Write32((stackBase + 8), ctx.R6);
			Memory.Write32((stackBase + 12), ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 4, true);
			ctx.R13 = stackBase;
			uint sourceAddress = ctx.R1;
			ctx.R4 = Memory.Read32(sourceAddress);
			ctx.R12 = Memory.Read32((sourceAddress + 4));
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sourceAddress, 2, false);
			ulong product = (ulong)((long)(int)ctx.R0 * (int)ctx.R4);
			ctx.R6 = (uint)product;
			ctx.R5 = (uint)(product >> 32);
			product = (ulong)((long)(int)ctx.R0 * (int)ctx.R12);
			ctx.R4 = (uint)product;
			ctx.R14 = (uint)(product >> 32);
			ctx.R1 = Loads.Word(ctx.R1 + 8);
			// Each product is narrowed to bits 12 to 43: the low word shifted right 12, ORed with
			// the high word shifted left 20. Example: -4096 gives 0x000FFFFF | 0xFFF00000 = -1.
			ctx.R6 = (uint)((ctx.R6 >> 12));
			product = (ulong)((long)(int)ctx.R0 * (int)ctx.R1);
			ctx.R12 = (uint)product;
			ctx.R1 = (uint)(product >> 32);
			ctx.R0 = (ctx.R12 >> 12);
			ctx.R4 = (ctx.R4 >> 12);
			ctx.R12 = Loads.Word(ctx.R2);
			ctx.R6 = (ctx.R6 | (ctx.R5 << 20));
			ctx.R5 = ctx.R12 + ctx.R6;
			ctx.R12 = Loads.Word(ctx.R2 + 4);
			ctx.R4 = (ctx.R4 | (ctx.R14 << 20));
			ctx.R4 = ctx.R12 + ctx.R4;
			ctx.R2 = Loads.Word(ctx.R2 + 8);
			ctx.R0 = (ctx.R0 | (ctx.R1 << 20));
			ctx.R0 = ctx.R2 + ctx.R0;
			Memory.Write32(ctx.R3, ctx.R5);
			Memory.Write32((ctx.R3 + 4), ctx.R4);
			Memory.Write32((ctx.R3 + 8), ctx.R0);
			uint savedBase = ctx.R13;
			ctx.R4 = Memory.Read32(savedBase);
			ctx.R5 = Memory.Read32((savedBase + 4));
			ctx.R6 = Memory.Read32((savedBase + 8));
			uint returnAddress = Memory.Read32((savedBase + 12));
			Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 4, false);
			ctx.R13 = savedBase + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1u) != returnTarget) {
                // Targets 0x01FF9212 through 0x01FF9267 throw, and lower addresses wrap and are
                // dispatched.
                if ((returnAddress & ~1u) - 0x01FF9212u < 0x56u) {
                    throw Recomp.JumpError("FUN_01FF9210", 0x01FF9264, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | ((returnAddress & 1) << 5), 0xFF);
        }
        public static void FUN_01FF9268(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF9268);
            uint returnTarget = ctx.R14 & ~1u;
            uint errorSite;
            uint exitAddress;
            // Only the loop at 0x01FF9290 can be resumed; R1, R3, R12 and the pushed R14 must
            // still be valid there.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x01FF9290)) goto do_while;
		    Scheduler.Cycles += 6;
            StartBlock(ctx, 0x01FF9268);
            
			Memory.Write32(ctx.R13 - 4, ctx.R14);
			ctx.R13 = ctx.R13 - 4;
			// R12 = 67108864 + 528. A zero word at R12-8 returns at once, with error site
			// 0x01FF927C.
			ctx.R12 = 67108864;
			ctx.R12 = ctx.R12 + 528;
			ctx.R1 = Loads.Word(ctx.R12 - 8);
			ctx.N = (int)ctx.R1 < 0;
			ctx.Z = ctx.R1 == 0;
			ctx.C = true;
			ctx.V = false;
			if (ctx.Z) {
				Scheduler.Cycles += 1;
				errorSite = 0x01FF927C;
				goto return_to_caller;
			}
            Scheduler.Cycles += 4;
            
			uint flagsAddress = ctx.R12;
			ctx.R1 = Memory.Read32(flagsAddress);
			ctx.R2 = Memory.Read32((flagsAddress + 4));
			Scheduler.Cycles -= CPUTiming.SequentialSaving(flagsAddress, 2, false);
			// If the words at R12 and R12+4 share no set bit, the routine returns with error site
			// 0x01FF9288.
			ctx.R1 = ctx.R1 & ctx.R2;
			ctx.N = (int)ctx.R1 < 0;
			ctx.Z = ctx.R1 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += 1;
				errorSite = 0x01FF9288;
				goto return_to_caller;
			}
            Scheduler.Cycles += 1;
            ctx.R3 = 2147483648;
		// Each pass clears the highest set bit using CLZ and the mask 0x80000000 >> CLZ, so R0
		// ends as the CLZ of the lowest set bit. Example: 0xA gives CLZ 28, leaving 0x2, then CLZ
		// 30, leaving 0.
		do_while:
		    Scheduler.Cycles += 4;
            StartBlock(ctx, 0x01FF9290);
            
			ctx.R0 = (uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R1);
			ctx.R1 = ~LSR(ctx.R3, ctx.R0 & 0xFF) & ctx.R1;
			ctx.Z = ctx.R1 == 0;
			ctx.C = LSRCarry(ctx.R3, ctx.R0 & 0xFF, ctx.C);
			if (!ctx.Z) {
				Scheduler.Cycles += 2;
				goto do_while;
			}
            Scheduler.Cycles += 10;
            
			// The lowest set bit is written back to R12+4; for 0xA that is 0x80000000 >> 30 = 2.
			ctx.R1 = LSR(ctx.R3, ctx.R0 & 0xFF);
			Memory.Write32((ctx.R12 + 4),ctx.R1);
			uint bitIndex = ctx.R0;
			// Bit position 31 - CLZ indexes the word table at 41811968, so 0xA selects the entry
			// at 41811972.
			uint difference = 31u - bitIndex;
			ctx.N = (int)difference < 0;
			ctx.Z = difference == 0;
			ctx.C = 31u >= bitIndex;
			ctx.V = (int)((31u ^ bitIndex) & (31u ^ difference)) < 0;
			ctx.R0 = difference;
			ctx.R1 = 41811968;
			ctx.R0 = Loads.Word(ctx.R1 + (ctx.R0 << 2));
			// The handler is entered with R14 = 0x01FF92C0, the first address past the range that
			// throws.
			ctx.R14 = 0x01FF92C0;
			uint handler = ctx.R0;
			exitAddress = handler;
			Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1) != 0);
			if ((handler & ~1u) == returnTarget) goto set_CPSR;
			if ((handler & ~1u) == 0x01FF9290) goto do_while;
			if ((handler & ~1u) - 0x01FF926Au < 0x56u) {
				throw Recomp.JumpError("FUN_01FF9268", 0x01FF92B4, handler);
			}
			uint handlerLink = ctx.R14;
			Recomp.IndirectJump(ctx, handler);
			Recomp.TailJump(ctx, handlerLink, returnTarget);
			goto set_CPSR;
		return_to_caller:
			uint callerAddress = Memory.Read32(ctx.R13);
			exitAddress = callerAddress;
			ctx.R13 = ctx.R13 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(callerAddress, (callerAddress & 1) != 0);
			if ((callerAddress & ~1u) != returnTarget) {
				if ((callerAddress & ~1u) == 0x01FF9290) goto do_while;
				if ((callerAddress & ~1u) - 0x01FF926Au < 0x56u) {
					throw Recomp.JumpError("FUN_01FF9268", errorSite, callerAddress);
				}
				uint callerLink = ctx.R14;
				Recomp.IndirectJump(ctx, callerAddress);
				Recomp.TailJump(ctx, callerLink, returnTarget);
			}
        set_CPSR: ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | ((exitAddress & 1) << 5), 0xFF);
        }
    }
}
