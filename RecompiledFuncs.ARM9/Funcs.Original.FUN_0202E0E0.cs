/*
 * Works on the object whose address arrives in R0, keeping that address in R4 because R0 is reused
 * for call arguments. When bits 0 and 1 of the word at offset 0x50 are both zero, it returns at
 * once. Otherwise it calls FUN_02006DD8 with the object address plus 8. Then, if the word at
 * offset 0x68 is nonzero, it passes that word to FUN_02026CE8 and stores zero back into the field.
 * Finally it clears bits 0 and 1 of the word at 0x50, and the pop restores the caller's R4.
 */
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0202E0E0: FUN_0202E0E0
        // THUMB function, size=0x2C
        public static void FUN_0202E0E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E0E0u);
            uint linkAddr = ctx.R14 & ~1u;

            // Each resume address is the instruction right after a call, or a later block, so a
            // restarted run skips the calls that have already finished.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E0F4u)) goto Block_1;
                if (Recomp.TakePendingResume(0x0202E0FEu)) goto Block_2;
                if (Recomp.TakePendingResume(0x0202E102u)) goto Block_3;
                if (Recomp.TakePendingResume(0x0202E10Au)) goto Block_4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0E0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E0E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E0E0u);
            // 0x0202E0E0  push        {r4, r14}
            {
                uint _addr = ctx.R13 - 8u;
                Memory.Write32(_addr, (uint)ctx.R4);
                Memory.Write32(_addr + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
            }
            ctx.R13 -= 8u;
            // 0x0202E0E2  add         r4, r0, #0
            {
                // R4 holds the object address for the rest of the function; the caller's R4 was
                // saved by the push and is restored by the final pop.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // 0x0202E0E4  ldr         r0, [r4, #0x50]
            ctx.R0 = Loads.Word(ctx.R4 + 0x50u);
            // 0x0202E0E6  lsl         r0, r0, #0x1e
            ctx.R0 = ctx.R0 << 30;
            // 0x0202E0E8  lsr         r0, r0, #0x1e
            {
                // The lsl 30 and lsr 30 pair keeps only bits 0 and 1, so a word ending in 0x06
                // gives 2. Z is set only when both bits are zero, and C takes bit 29 of the
                // shifted value, the last bit shifted out.
                uint _result = ctx.R0 >> 30;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = (ctx.R0 & 0x20000000u) != 0;
                ctx.R0 = _result;
            }
            // 0x0202E0EA  beq         0x202e10a
            if (ctx.Z)
            {
                // On this early exit, R0 holds 0, the extracted field value, and the word at 0x50
                // is left unchanged.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E10Au, true);
                goto Block_4;
            }

            // 0x0202E0EC  mov         r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0E0u, 4, true);
            ctx.R0 = ctx.R4;
            // 0x0202E0EE  add         r0, #8
            {
                // R0 = object + 8 is the only argument prepared for FUN_02006DD8; the flags set by
                // this add are overwritten before anything reads them.
                uint _a = ctx.R0;
                uint _b = 0x8u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202E0F0  bl          0x2006dd8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006DD8u, true);
            // 0x0202E0F4, the address after this call, is also where a pending resume re-enters at
            // Block_1.
            ctx.R14 = 0x0202E0F5u;
            Recomp.PushActiveCall(0x0202E0F4u);
            Funcs.FUN_02006DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E0F4u)) return;

        Block_1:
            // 0x0202E0F4  ldr         r0, [r4, #0x68]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0E0u, 3, true);
            // The word at 0x68 is tested before use; when it is zero, both the call and the store
            // that clears the field are skipped.
            ctx.R0 = Loads.Word(ctx.R4 + 0x68u);
            // 0x0202E0F6  cmp         r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                // 0x0202E0F8  beq         0x202e102
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E102u, true);
                goto Block_3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0E0u, 2, true);
            // 0x0202E0FA  bl          0x2026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            // FUN_02026CE8 receives the nonzero word from offset 0x68 in R0.
            ctx.R14 = 0x0202E0FFu;
            Recomp.PushActiveCall(0x0202E0FEu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E0FEu)) return;

        Block_2:
            // 0x0202E0FE  mov         r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0E0u, 1, true) + CPUTiming.FetchCycles(0x0202E100u, 1, true);
            // Once its value has been passed to FUN_02026CE8, the field at 0x68 is set to zero.
            ctx.R0 = 0u;
            // 0x0202E100  str         r0, [r4, #0x68]
            Memory.Write32(ctx.R4 + 0x68u, (uint)ctx.R0);

        Block_3:
            // 0x0202E102  ldr         r1, [r4, #0x50]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 4, true);
            // BIC with 3 clears bits 0 and 1 and keeps every other bit, so 0x000000F6 becomes
            // 0x000000F4. On this path R0 is left holding 3.
            ctx.R1 = Loads.Word(ctx.R4 + 0x50u);
            // 0x0202E104  mov         r0, #3
            ctx.R0 = 3u;
            // 0x0202E106  bic         r1, r0
            {
                uint _result = ctx.R1 & ~ctx.R0;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.R1 = _result;
            }
            // 0x0202E108  str         r1, [r4, #0x50]
            Memory.Write32(ctx.R4 + 0x50u, (uint)ctx.R1);

        Block_4:
            // 0x0202E10A  pop         {r4, r15}
            Scheduler.Cycles += 1;        // internal cycle
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 1, true);
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                uint _wb = Memory.Read32(_addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_wb, (_wb & 1u) != 0);
                // Apart from the normal return, only Block_3 and Block_4 are re-entered directly.
                // Other addresses from 0x0202E0E2 to 0x0202E10B throw, and the rest leave through
                // IndirectJump and TailJump.
                if ((_wb & ~1u) != linkAddr)
                {
                    if ((_wb & ~1u) == 0x0202E102u) goto Block_3;
                    if ((_wb & ~1u) == 0x0202E10Au) goto Block_4;
                    if ((_wb & ~1u) - 0x0202E0E2u < 0x2Au) throw Recomp.JumpError("FUN_0202E0E0", 0x0202E10Au, _wb);

                    {
                        uint _linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, _wb);
                        Recomp.TailJump(ctx, _linkReg, linkAddr);
                    }
                }

                // CPSR bit 5 (0x20) is the Thumb state bit, and it is reloaded from bit 0 of the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_wb & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
