/*
 * Emulates one Thumb-mode ARM9 routine at 0x020A60F4 on a RecompContext, adding to the shared
 * Cycles count and servicing scheduled events as it runs. It saves R1–R5 and LR in a 24-byte stack
 * frame, keeps the incoming R0 in R4, and calls FUN_020B0034 or FUN_020B0028 depending on the sign
 * of R1. The word at the pointer that call returns decides the rest. On a match with a fixed
 * constant it calls FUN_020A4810, FUN_020B0008 and FUN_020A414C on a stack address and returns 0;
 * otherwise it returns whatever FUN_020A5B64 leaves in R0. Each call site records a resume point,
 * so a pending resume or an unwind can enter or leave the function midway.
 */
#nullable disable

using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020A60F4(RecompContext ctx) {
                NoteEntry(0x020A60F4);
                // Return address with the Thumb bit cleared; both epilogues compare the popped LR
                // against it to tell a normal return from a jump elsewhere.
                uint savedLR = ctx.R14 & ~1u;
                // A pending resume jumps straight to the matching label, which is either the point
                // just after a call or a branch target, bypassing the prologue and its stack push.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020A60F4 + 0x12)) goto L020A6106;
                    if (TakePendingResume(0x020A60F4 + 0x14)) goto L020A6108;
                    if (TakePendingResume(0x020A60F4 + 0x18)) goto L020A610C;
                    if (TakePendingResume(0x020A60F4 + 0x2A)) goto L020A611E;
                    if (TakePendingResume(0x020A60F4 + 0x2C)) goto L020A6120;
                    if (TakePendingResume(0x020A60F4 + 0x38)) goto L020A612C;
                    if (TakePendingResume(0x020A60F4 + 0x40)) goto L020A6134;
                    if (TakePendingResume(0x020A60F4 + 0x46)) goto L020A613A;
                }
                // Fetch costs are added per block, and events are handled only once Cycles has
                // reached NextEvent.
                Cycles += FetchCycles(0x020A60E0, 4, true);
                NoteBlock(ctx, 0x020A60F4);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A60F4);
                // Stores R1–R5 then LR upward from SP-24, so the lowest register sits at the
                // lowest address; the SequentialSaving result is subtracted from Cycles for the
                // six sequential stores.
                uint addr = ctx.R13;
                uint Scratch = addr - 24u;
                Write32(Scratch, ctx.R1);
                Write32(Scratch + 4u, ctx.R2);
                Write32(Scratch + 8u, ctx.R3);
                Write32(Scratch + 12u, ctx.R4);
                Write32(Scratch + 16u, ctx.R5);
                Write32(Scratch + 20u, ctx.R14);
                Cycles -= SequentialSaving(Scratch, 6, true);
                ctx.R13 = addr - 24u;
                // R4 keeps the first argument across every call below.
                ctx.R4 = ctx.R0;
                uint Sub = ctx.R1;
                // Compares R1 with 0, and N differing from V means signed less-than. R1 =
                // 0xFFFFFFFF gives N set and V clear, so it goes to FUN_020B0028, while R1 = 5
                // falls through.
                uint Scratch0 = 0;
                uint Sub0 = Sub - Scratch0;
                ctx.N = (int)Sub0 < 0;
                ctx.Z = Sub0 == 0;
                ctx.C = Sub >= Scratch0;
                ctx.V = (int)((Sub ^ Scratch0) & (Sub ^ Sub0)) < 0;
                if (ctx.N != ctx.V) {
                    Cycles += JumpCycles(0x020A6108, true);
                    goto L020A6108;
                }
                Cycles += FetchCycles(0x020A60E0, 2, true) + FetchCycles(0x020A6100, 3, true);
                // R1 becomes R1 plus the word at R4+40, minus 1. For example, R1 = 3 with a field
                // of 10 passes 12 to FUN_020B0034.
                ctx.R2 = Word(ctx.R4 + 40u);
                ctx.R1 = (ctx.R1 + ctx.R2);
                uint Add = ctx.R1;
                uint Operand1 = 1u;
                uint Add0 = Add - Operand1;
                ctx.N = (int)Add0 < 0;
                ctx.Z = Add0 == 0;
                ctx.C = Add >= Operand1;
                ctx.V = (int)((Add ^ Operand1) & (Add ^ Add0)) < 0;
                ctx.R1 = Add0;
                Cycles += JumpCycles(0x020B0034, true);
                // R14 gets the return address with bit 0 set for Thumb. The active call is pushed
                // so an unwind can find this site, and if unwinding cannot resume here the
                // function returns at once.
                ctx.R14 = 0x020A60F4 + 0x13;
                PushActiveCall(0x020A60F4 + 0x12);
                Funcs.FUN_020B0034(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x12)) return;
            // The non-negative path skips the FUN_020B0028 call and joins the common code.
            L020A6106:;
                Cycles += FetchCycles(0x020A6100, 1, true);
                Cycles += JumpCycles(0x020A610C, true);
                goto L020A610C;
            L020A6108:;
                Cycles += FetchCycles(0x020A6100, 2, true);
                Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A60F4 + 0x19;
                PushActiveCall(0x020A60F4 + 0x18);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x18)) return;
            L020A610C:;
                Cycles += FetchCycles(0x020A6100, 5, true);
                // R2 keeps the returned pointer. The word it points to is tested for equality
                // only, so the other flags keep their earlier values.
                ctx.R2 = ctx.R0;
                uint addr0 = ctx.R2;
                ctx.R1 = Word(addr0);
                Cycles += ReadWordCycles(0x020A6140);
                ctx.R0 = 134283264u;
                uint Sub1 = ctx.R1 - ctx.R0;
                ctx.Z = Sub1 == 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020A6120, true);
                    goto L020A6120;
                }
                Cycles += FetchCycles(0x020A6100, 4, true);
                Cycles += ReadWordCycles(0x020A6144);
                // On the mismatch path, FUN_020A5B64 is called with R4 and a constant in R1, and
                // its R0 is left untouched as this function's result. Adding 0 copies R4 to R0,
                // sets N and Z from it, and always clears C and V.
                ctx.R1 = 34639591u;
                uint Add1 = ctx.R4;
                uint Operand10 = 0;
                uint Add2 = Add1 + Operand10;
                ctx.N = (int)Add2 < 0;
                ctx.Z = Add2 == 0;
                ctx.C = Add2 < Add1;
                ctx.V = (int)((Add1 ^ Add2) & (Operand10 ^ Add2)) < 0;
                ctx.R0 = Add2;
                Cycles += JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020A60F4 + 0x2B;
                PushActiveCall(0x020A60F4 + 0x2A);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x2A)) return;
            L020A611E:;
                Cycles += 1;
                Cycles += FetchCycles(0x020A6100, 1, true);
                // The epilogue reloads R1–R5 and the saved LR from the frame and raises SP by 24.
                uint Scratch1 = ctx.R13;
                uint addr1 = Scratch1;
                ctx.R1 = Read32(addr1);
                ctx.R2 = Read32(addr1 + 4u);
                ctx.R3 = Read32(addr1 + 8u);
                ctx.R4 = Read32(addr1 + 12u);
                ctx.R5 = Read32(addr1 + 16u);
                uint v = Read32(addr1 + 20u);
                Cycles -= SequentialSaving(addr1, 6, false);
                ctx.R13 = Scratch1 + 24u;
                Cycles += JumpCycles(v, (v & 1u) != 0u);
                // A popped address other than the entry LR is treated as a jump. Known local
                // targets branch in place, other addresses from 0x020A60F6 to 0x020A6147 throw,
                // and anything else goes through IndirectJump and TailJump.
                if ((v & ~1u) != savedLR) {
                    switch (v & ~1u) {
                        case 0x020A6108: goto L020A6108;
                        case 0x020A610C: goto L020A610C;
                        case 0x020A6120: goto L020A6120;
                        case >=0x020A60F4 + 0x2 and <=0x020A60F4 + 0x53:
                            throw JumpError("FUN_020A60F4", 0x020A60F4 + 0x2A, v);
                    }
                    uint old1 = ctx.R14;
                    IndirectJump(ctx, v);
                    TailJump(ctx, old1, savedLR);
                }
                // CPSR bit 5, the Thumb state, is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((v & 0x00000001u) << 5), 255);
                return;
            L020A6120:;
                Cycles += FetchCycles(0x020A6120, 6, true);
                // On the match path, R1 becomes the word at R2+4 plus 12, so 0x100 gives 0x10C. R0
                // and R5 both hold SP, which points at the saved-R1 slot, so FUN_020A4810 receives
                // an address inside this frame.
                ctx.R1 = Word(ctx.R2 + 4u);
                ctx.R5 = ctx.R13;
                ctx.R0 = ctx.R5;
                uint Add3 = ctx.R1;
                uint Operand11 = 12u;
                uint Add4 = Add3 + Operand11;
                ctx.N = (int)Add4 < 0;
                ctx.Z = Add4 == 0;
                ctx.C = Add4 < Add3;
                ctx.V = (int)((Add3 ^ Add4) & (Operand11 ^ Add4)) < 0;
                ctx.R1 = Add4;
                Cycles += JumpCycles(0x020A4810, true);
                ctx.R14 = 0x020A60F4 + 0x39;
                PushActiveCall(0x020A60F4 + 0x38);
                Funcs.FUN_020A4810(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x38)) return;
            L020A612C:;
                Cycles += FetchCycles(0x020A6120, 4, true);
                // FUN_020B0008 gets the original first argument and the same stack address, which
                // R5 has kept across the previous call.
                ctx.R0 = ctx.R4;
                uint Add5 = ctx.R5;
                uint Operand12 = 0;
                uint Add6 = Add5 + Operand12;
                ctx.N = (int)Add6 < 0;
                ctx.Z = Add6 == 0;
                ctx.C = Add6 < Add5;
                ctx.V = (int)((Add5 ^ Add6) & (Operand12 ^ Add6)) < 0;
                ctx.R1 = Add6;
                Cycles += JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A60F4 + 0x41;
                PushActiveCall(0x020A60F4 + 0x40);
                Funcs.FUN_020B0008(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x40)) return;
            L020A6134:;
                Cycles += FetchCycles(0x020A6120, 3, true);
                // FUN_020A414C receives that stack address again in R0, with N and Z set from it
                // and C and V cleared.
                uint sa = ctx.R5;
                uint Operand13 = 0;
                uint Add7 = sa + Operand13;
                ctx.N = (int)Add7 < 0;
                ctx.Z = Add7 == 0;
                ctx.C = Add7 < sa;
                ctx.V = (int)((sa ^ Add7) & (Operand13 ^ Add7)) < 0;
                ctx.R0 = Add7;
                Cycles += JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A60F4 + 0x47;
                PushActiveCall(0x020A60F4 + 0x46);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A60F4 + 0x46)) return;
            L020A613A:;
                Cycles += 1;
                Cycles += FetchCycles(0x020A6120, 2, true);
                // R0 becomes 0 with Z set and N clear, leaving C and V unchanged. The frame is
                // then popped, so R1–R3 are reloaded from slots whose address was handed to the
                // callees.
                uint Scratch2 = 0;
                ctx.N = (int)Scratch2 < 0;
                ctx.Z = Scratch2 == 0;
                ctx.R0 = Scratch2;
                uint Scratch3 = ctx.R13;
                uint addr2 = Scratch3;
                ctx.R1 = Read32(addr2);
                ctx.R2 = Read32(addr2 + 4u);
                ctx.R3 = Read32(addr2 + 8u);
                ctx.R4 = Read32(addr2 + 12u);
                ctx.R5 = Read32(addr2 + 16u);
                uint v0 = Read32(addr2 + 20u);
                Cycles -= SequentialSaving(addr2, 6, false);
                ctx.R13 = Scratch3 + 24u;
                Cycles += JumpCycles(v0, (v0 & 1u) != 0u);
                if ((v0 & ~1u) != savedLR) {
                    switch (v0 & ~1u) {
                        case 0x020A6108: goto L020A6108;
                        case 0x020A610C: goto L020A610C;
                        case 0x020A6120: goto L020A6120;
                        case >=0x020A60F4 + 0x2 and <=0x020A60F4 + 0x53:
                            throw JumpError("FUN_020A60F4", 0x020A60F4 + 0x48, v0);
                    }
                    uint old2 = ctx.R14;
                    IndirectJump(ctx, v0);
                    TailJump(ctx, old2, savedLR);
                }
                // As at the first exit, the CPSR Thumb bit follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((v0 & 0x00000001u) << 5), 255);
            }
        }
    }
}
